/*
 * Turns a lookup key into one of three display strings for the current language. Localize finds
 * the key in a static table of three-slot arrays. GetLanguageIndex then picks the slot from the
 * code that GetLanguage returns. That code comes from a language line in an ini-style file under
 * the roaming application data folder, or else from the current UI culture. Nothing is cached, so
 * every Localize call reads the file again and a change to it takes effect on the next lookup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using App.Strings;

namespace App;

internal static class LocalizedText
{
	/// <summary>
	/// Each array holds exactly three entries, read with the 0, 1 or 2 that GetLanguageIndex
	/// returns, so a new entry needs all three slots or the index runs past its end. Several
	/// entries reuse their own key in slot 1, so the key text itself is what that language shows.
	/// Entries are set through the indexer, so a repeated key silently replaces the earlier one
	/// instead of throwing.
	/// </summary>
	private static readonly Dictionary<string, string[]> translations = new Dictionary<string, string[]>
	{
		[StringDecoder.Text113()] = new[] { StringDecoder.Text154(), StringDecoder.Text155(), StringDecoder.Text156() },
		[StringDecoder.Text115()] = new[] { StringDecoder.Text157(), StringDecoder.Text158(), StringDecoder.Text159() },
		[StringDecoder.Text120()] = new[] { StringDecoder.Text160(), StringDecoder.Text161(), StringDecoder.Text162() },
		[StringDecoder.Text121()] = new[] { StringDecoder.Text163(), StringDecoder.Text164(), StringDecoder.Text165() },
		[StringDecoder.Text116()] = new[] { StringDecoder.Text166(), StringDecoder.Text167(), StringDecoder.Text168() },
		[StringDecoder.Text128()] = new[] { StringDecoder.Text169(), StringDecoder.Text170(), StringDecoder.Text171() },
		[StringDecoder.Text172()] = new[] { StringDecoder.Text173(), StringDecoder.Text174(), StringDecoder.Text175() },
		[StringDecoder.Text176()] = new[] { StringDecoder.Text177(), StringDecoder.Text176(), StringDecoder.Text178() },
		[StringDecoder.Text179()] = new[] { StringDecoder.Text180(), StringDecoder.Text181(), StringDecoder.Text182() },
		[StringDecoder.Text183()] = new[] { StringDecoder.Text184(), StringDecoder.Text183(), StringDecoder.Text185() },
		[StringDecoder.Text186()] = new[] { StringDecoder.Text187(), StringDecoder.Text188(), StringDecoder.Text189() },
		[StringDecoder.Text190()] = new[] { StringDecoder.Text191(), StringDecoder.Text192(), StringDecoder.Text193() },
		[StringDecoder.Text194()] = new[] { StringDecoder.Text195(), StringDecoder.Text196(), StringDecoder.Text197() },
		[StringDecoder.Text198()] = new[] { StringDecoder.Text199(), StringDecoder.Text200(), StringDecoder.Text201() },
		[StringDecoder.Text202()] = new[] { StringDecoder.Text203(), StringDecoder.Text204(), StringDecoder.Text205() },
		[StringDecoder.Text206()] = new[] { StringDecoder.Text207(), StringDecoder.Text208(), StringDecoder.Text209() },
		[StringDecoder.Text210()] = new[] { StringDecoder.Text211(), StringDecoder.Text212(), StringDecoder.Text213() },
		[StringDecoder.Text214()] = new[] { StringDecoder.Text215(), StringDecoder.Text216(), StringDecoder.Text217() },
		[StringDecoder.Text218()] = new[] { StringDecoder.Text219(), StringDecoder.Text220(), StringDecoder.Text221() },
		[StringDecoder.Text222()] = new[] { StringDecoder.Text223(), StringDecoder.Text224(), StringDecoder.Text225() },
		[StringDecoder.Text226()] = new[] { StringDecoder.Text227(), StringDecoder.Text228(), StringDecoder.Text229() },
		[StringDecoder.Text230()] = new[] { StringDecoder.Text231(), StringDecoder.Text232(), StringDecoder.Text233() },
		[StringDecoder.Text234()] = new[] { StringDecoder.Text235(), StringDecoder.Text236(), StringDecoder.Text237() },
		[StringDecoder.Text238()] = new[] { StringDecoder.Text239(), StringDecoder.Text240(), StringDecoder.Text241() },
		[StringDecoder.Text242()] = new[] { StringDecoder.Text243(), StringDecoder.Text244(), StringDecoder.Text245() },
		[StringDecoder.Text246()] = new[] { StringDecoder.Text247(), StringDecoder.Text248(), StringDecoder.Text249() },
		[StringDecoder.Text250()] = new[] { StringDecoder.Text251(), StringDecoder.Text252(), StringDecoder.Text253() },
		[StringDecoder.Text254()] = new[] { StringDecoder.Text255(), StringDecoder.Text256(), StringDecoder.Text257() },
		[StringDecoder.Text258()] = new[] { StringDecoder.Text259(), StringDecoder.Text260(), StringDecoder.Text261() },
		[StringDecoder.Text262()] = new[] { StringDecoder.Text263(), StringDecoder.Text264(), StringDecoder.Text265() },
		[StringDecoder.Text266()] = new[] { StringDecoder.Text267(), StringDecoder.Text268(), StringDecoder.Text269() },
		[StringDecoder.Text270()] = new[] { StringDecoder.Text271(), StringDecoder.Text272(), StringDecoder.Text273() },
		[StringDecoder.Text274()] = new[] { StringDecoder.Text275(), StringDecoder.Text276(), StringDecoder.Text277() },
		[StringDecoder.Text278()] = new[] { StringDecoder.Text279(), StringDecoder.Text278(), StringDecoder.Text280() },
		[StringDecoder.Text281()] = new[] { StringDecoder.Text282(), StringDecoder.Text281(), StringDecoder.Text283() },
		[StringDecoder.Text284()] = new[] { StringDecoder.Text285(), StringDecoder.Text286(), StringDecoder.Text287() },
		[StringDecoder.Text288()] = new[] { StringDecoder.Text289(), StringDecoder.Text290(), StringDecoder.Text291() },
		[StringDecoder.Text292()] = new[] { StringDecoder.Text293(), StringDecoder.Text294(), StringDecoder.Text295() },
		[StringDecoder.Text131()] = new[] { StringDecoder.Text296(), StringDecoder.Text297(), StringDecoder.Text298() },
		[StringDecoder.Text127()] = new[] { StringDecoder.Text299(), StringDecoder.Text300(), StringDecoder.Text301() },
		[StringDecoder.Text129()] = new[] { StringDecoder.Text302(), StringDecoder.Text303(), StringDecoder.Text304() },
		[StringDecoder.Text132()] = new[] { StringDecoder.Text305(), StringDecoder.Text132(), StringDecoder.Text306() }
	};

	/// <summary>
	/// Only two language codes are matched exactly, giving slots 0 and 2. Every other code,
	/// including any system culture not listed, falls to slot 1.
	/// </summary>
	private static int GetLanguageIndex()
	{
		string language = GetLanguage();
		if (language == StringDecoder.Text54())
		{
			return 0;
		}
		if (language == StringDecoder.Text70())
		{
			return 2;
		}
		return 1;
	}

	internal static string Localize(string key)
	{
		string[] value;
		// A key absent from the table is returned as it is, so the caller still shows some text
		// instead of failing.
		return translations.TryGetValue(key, out value) ? value[GetLanguageIndex()] : key;
	}

	private static string GetLanguage()
	{
		try
		{
			string iniPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringDecoder.Text67(), StringDecoder.Text68(), StringDecoder.Text151());
			if (File.Exists(iniPath))
			{
				// Only the first line that starts with the setting prefix is read, compared
				// without regard to case. Later lines with the same prefix are ignored.
				string languageLine = File.ReadLines(iniPath).FirstOrDefault((string line) => line.StartsWith(StringDecoder.Text323(), StringComparison.OrdinalIgnoreCase));
				// The suffix checks run in order and the first match wins. A missing line leaves
				// languageLine null, so every test is false and the code falls through to the
				// culture code.
				if (languageLine?.EndsWith(StringDecoder.Text152()) == true)
				{
					return StringDecoder.Text54();
				}
				if (languageLine?.EndsWith(StringDecoder.Text153()) == true)
				{
					return StringDecoder.Text70();
				}
				if (languageLine?.EndsWith(StringDecoder.Text147()) == true)
				{
					// This code goes through GetLanguageIndex like any other, which maps it to
					// slot 1 unless it equals one of the two codes tested there.
					return StringDecoder.Text37();
				}
			}
		}
		catch
		{
		}
		// Any failure while building the path or reading the file is swallowed above, so an
		// unreadable or locked file also ends here. A culture such as en-US gives en, which then
		// goes through the same comparison.
		return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
	}
}
