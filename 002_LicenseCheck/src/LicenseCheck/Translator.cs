/*
 * Translates interface text between three languages using two static tables filled from
 * Localization.StringPool. LanguageSettings.CurrentLanguageCode() picks the variant: GetString54
 * selects index 0 of a three-text row, GetString70 selects index 2, and any other code selects
 * index 1. TranslateCaseInsensitive and SelectVariant serve callers that pass a known key.
 * TranslateOrdinal serves TextTranslator, which passes text already shown in a window and needs an
 * exact match. The language code is read on every call and nothing is cached, so a language change
 * takes effect on the next call.
 */
namespace LicenseCheck;

/// <summary>
/// Static field initializers run once, when the class is first used, so every StringPool call in
/// both tables runs at that moment. An exception thrown there would come back as a
/// TypeInitializationException on every later use of the class.
/// </summary>
internal static class Translator
{
/// <summary>
/// Maps a key text to three variants in the order GetString54 language, fallback language (any
/// other code), GetString70 language, which is also the order of SelectVariant's arguments. Keys
/// match under OrdinalIgnoreCase, so the key in any letter case finds the same row. The initializer
/// assigns through the indexer, so two keys equal under that comparer would not throw: the later
/// row would replace the earlier one. Many rows repeat the key as the middle variant (GetString126
/// maps to [127, 126, 128]), so the fallback language shows the key itself. Every row must keep
/// exactly three texts, because variants[2] is read with no length check.
/// </summary>
private static readonly System.Collections.Generic.Dictionary<string, string[]> CaseInsensitiveTexts= new(System.StringComparer.OrdinalIgnoreCase){
        [Localization.StringPool.GetString118()]=[Localization.StringPool.GetString119(),Localization.StringPool.GetString120(),Localization.StringPool.GetString121()],
        [Localization.StringPool.GetString122()]=[Localization.StringPool.GetString123(),Localization.StringPool.GetString124(),Localization.StringPool.GetString125()],
        [Localization.StringPool.GetString126()]=[Localization.StringPool.GetString127(),Localization.StringPool.GetString126(),Localization.StringPool.GetString128()],
        [Localization.StringPool.GetString129()]=[Localization.StringPool.GetString130(),Localization.StringPool.GetString131(),Localization.StringPool.GetString132()],
        [Localization.StringPool.GetString133()]=[Localization.StringPool.GetString134(),Localization.StringPool.GetString133(),Localization.StringPool.GetString135()],
        [Localization.StringPool.GetString136()]=[Localization.StringPool.GetString137(),Localization.StringPool.GetString136(),Localization.StringPool.GetString138()],
        [Localization.StringPool.GetString139()]=[Localization.StringPool.GetString140(),Localization.StringPool.GetString139(),Localization.StringPool.GetString141()],
        [Localization.StringPool.GetString142()]=[Localization.StringPool.GetString143(),Localization.StringPool.GetString144(),Localization.StringPool.GetString145()],
        [Localization.StringPool.GetString146()]=[Localization.StringPool.GetString147(),Localization.StringPool.GetString148(),Localization.StringPool.GetString149()],
        [Localization.StringPool.GetString150()]=[Localization.StringPool.GetString151(),Localization.StringPool.GetString152(),Localization.StringPool.GetString152()],
        [Localization.StringPool.GetString153()]=[Localization.StringPool.GetString154(),Localization.StringPool.GetString153(),Localization.StringPool.GetString155()],
        [Localization.StringPool.GetString156()]=[Localization.StringPool.GetString157(),Localization.StringPool.GetString156(),Localization.StringPool.GetString158()],
        [Localization.StringPool.GetString159()]=[Localization.StringPool.GetString160(),Localization.StringPool.GetString161(),Localization.StringPool.GetString162()],
        [Localization.StringPool.GetString163()]=[Localization.StringPool.GetString164(),Localization.StringPool.GetString165(),Localization.StringPool.GetString166()],
        [Localization.StringPool.GetString167()]=[Localization.StringPool.GetString168(),Localization.StringPool.GetString169(),Localization.StringPool.GetString170()],
        [Localization.StringPool.GetString171()]=[Localization.StringPool.GetString172(),Localization.StringPool.GetString173(),Localization.StringPool.GetString174()],
        [Localization.StringPool.GetString175()]=[Localization.StringPool.GetString176(),Localization.StringPool.GetString177(),Localization.StringPool.GetString178()],
        [Localization.StringPool.GetString179()]=[Localization.StringPool.GetString180(),Localization.StringPool.GetString181(),Localization.StringPool.GetString182()],
        [Localization.StringPool.GetString183()]=[Localization.StringPool.GetString184(),Localization.StringPool.GetString185(),Localization.StringPool.GetString186()],
        [Localization.StringPool.GetString187()]=[Localization.StringPool.GetString188(),Localization.StringPool.GetString189(),Localization.StringPool.GetString190()],
        [Localization.StringPool.GetString191()]=[Localization.StringPool.GetString192(),Localization.StringPool.GetString193(),Localization.StringPool.GetString194()],
        [Localization.StringPool.GetString195()]=[Localization.StringPool.GetString196(),Localization.StringPool.GetString197(),Localization.StringPool.GetString198()],
        [Localization.StringPool.GetString199()]=[Localization.StringPool.GetString200(),Localization.StringPool.GetString201(),Localization.StringPool.GetString202()],
        [Localization.StringPool.GetString203()]=[Localization.StringPool.GetString204(),Localization.StringPool.GetString203(),Localization.StringPool.GetString205()],
        [Localization.StringPool.GetString206()]=[Localization.StringPool.GetString207(),Localization.StringPool.GetString206(),Localization.StringPool.GetString208()],
        [Localization.StringPool.GetString209()]=[Localization.StringPool.GetString210(),Localization.StringPool.GetString209(),Localization.StringPool.GetString211()],
        [Localization.StringPool.GetString212()]=[Localization.StringPool.GetString213(),Localization.StringPool.GetString214(),Localization.StringPool.GetString215()],
        [Localization.StringPool.GetString216()]=[Localization.StringPool.GetString217(),Localization.StringPool.GetString218(),Localization.StringPool.GetString219()],
        [Localization.StringPool.GetString220()]=[Localization.StringPool.GetString221(),Localization.StringPool.GetString220(),Localization.StringPool.GetString222()],
        [Localization.StringPool.GetString223()]=[Localization.StringPool.GetString224(),Localization.StringPool.GetString223(),Localization.StringPool.GetString225()],
        [Localization.StringPool.GetString226()]=[Localization.StringPool.GetString227(),Localization.StringPool.GetString228(),Localization.StringPool.GetString229()],
        [Localization.StringPool.GetString92()]=[Localization.StringPool.GetString91(),Localization.StringPool.GetString92(),Localization.StringPool.GetString93()],
        [Localization.StringPool.GetString230()]=[Localization.StringPool.GetString231(),Localization.StringPool.GetString230(),Localization.StringPool.GetString232()]};
/// <summary>
/// Two-variant table for TranslateOrdinal: index 0 holds the fallback-language text and index 1 the
/// GetString70-language text. The GetString54 language never reads this table. Keys compare with
/// StringComparer.Ordinal, so case, punctuation and inner spacing must match exactly. Several keys
/// are the index-0 text of a CaseInsensitiveTexts row and map to that row's other two texts. For
/// example, GetString157 maps to [156, 158], mirroring CaseInsensitiveTexts[GetString156] = [157,
/// 156, 158], and GetString91 maps to [92, 93], mirroring the GetString92 row. Rows such as
/// GetString203 to [203, 205] keep the key itself for the fallback language. GetString254 gives one
/// text for both languages.
/// </summary>
private static readonly System.Collections.Generic.Dictionary<string, string[]> OrdinalTexts= new(System.StringComparer.Ordinal){
        [Localization.StringPool.GetString233()]=[Localization.StringPool.GetString234(),Localization.StringPool.GetString235()],
        [Localization.StringPool.GetString236()]=[Localization.StringPool.GetString237(),Localization.StringPool.GetString238()],
        [Localization.StringPool.GetString239()]=[Localization.StringPool.GetString240(),Localization.StringPool.GetString241()],
        [Localization.StringPool.GetString242()]=[Localization.StringPool.GetString243(),Localization.StringPool.GetString244()],
        [Localization.StringPool.GetString245()]=[Localization.StringPool.GetString246(),Localization.StringPool.GetString247()],
        [Localization.StringPool.GetString248()]=[Localization.StringPool.GetString249(),Localization.StringPool.GetString250()],
        [Localization.StringPool.GetString251()]=[Localization.StringPool.GetString252(),Localization.StringPool.GetString253()],
        [Localization.StringPool.GetString254()]=[Localization.StringPool.GetString255(),Localization.StringPool.GetString255()],
        [Localization.StringPool.GetString256()]=[Localization.StringPool.GetString257(),Localization.StringPool.GetString258()],
        [Localization.StringPool.GetString259()]=[Localization.StringPool.GetString260(),Localization.StringPool.GetString261()],
        [Localization.StringPool.GetString262()]=[Localization.StringPool.GetString263(),Localization.StringPool.GetString264()],
        [Localization.StringPool.GetString265()]=[Localization.StringPool.GetString266(),Localization.StringPool.GetString267()],
        [Localization.StringPool.GetString268()]=[Localization.StringPool.GetString269(),Localization.StringPool.GetString270()],
        [Localization.StringPool.GetString271()]=[Localization.StringPool.GetString272(),Localization.StringPool.GetString273()],
        [Localization.StringPool.GetString274()]=[Localization.StringPool.GetString275(),Localization.StringPool.GetString276()],
        [Localization.StringPool.GetString277()]=[Localization.StringPool.GetString278(),Localization.StringPool.GetString279()],
        [Localization.StringPool.GetString280()]=[Localization.StringPool.GetString281(),Localization.StringPool.GetString282()],
        [Localization.StringPool.GetString283()]=[Localization.StringPool.GetString284(),Localization.StringPool.GetString285()],
        [Localization.StringPool.GetString286()]=[Localization.StringPool.GetString287(),Localization.StringPool.GetString288()],
        [Localization.StringPool.GetString289()]=[Localization.StringPool.GetString290(),Localization.StringPool.GetString291()],
        [Localization.StringPool.GetString292()]=[Localization.StringPool.GetString293(),Localization.StringPool.GetString294()],
        [Localization.StringPool.GetString295()]=[Localization.StringPool.GetString296(),Localization.StringPool.GetString297()],
        [Localization.StringPool.GetString298()]=[Localization.StringPool.GetString299(),Localization.StringPool.GetString300()],
        [Localization.StringPool.GetString301()]=[Localization.StringPool.GetString302(),Localization.StringPool.GetString303()],
        [Localization.StringPool.GetString304()]=[Localization.StringPool.GetString305(),Localization.StringPool.GetString306()],
        [Localization.StringPool.GetString307()]=[Localization.StringPool.GetString308(),Localization.StringPool.GetString309()],
        [Localization.StringPool.GetString310()]=[Localization.StringPool.GetString311(),Localization.StringPool.GetString312()],
        [Localization.StringPool.GetString313()]=[Localization.StringPool.GetString314(),Localization.StringPool.GetString315()],
        [Localization.StringPool.GetString157()]=[Localization.StringPool.GetString156(),Localization.StringPool.GetString158()],
        [Localization.StringPool.GetString91()]=[Localization.StringPool.GetString92(),Localization.StringPool.GetString93()],
        [Localization.StringPool.GetString316()]=[Localization.StringPool.GetString317(),Localization.StringPool.GetString318()],
        [Localization.StringPool.GetString319()]=[Localization.StringPool.GetString320(),Localization.StringPool.GetString321()],
        [Localization.StringPool.GetString322()]=[Localization.StringPool.GetString323(),Localization.StringPool.GetString324()],
        [Localization.StringPool.GetString325()]=[Localization.StringPool.GetString326(),Localization.StringPool.GetString327()],
        [Localization.StringPool.GetString328()]=[Localization.StringPool.GetString329(),Localization.StringPool.GetString330()],
        [Localization.StringPool.GetString331()]=[Localization.StringPool.GetString332(),Localization.StringPool.GetString333()],
        [Localization.StringPool.GetString334()]=[Localization.StringPool.GetString335(),Localization.StringPool.GetString336()],
        [Localization.StringPool.GetString337()]=[Localization.StringPool.GetString338(),Localization.StringPool.GetString339()],
        [Localization.StringPool.GetString340()]=[Localization.StringPool.GetString341(),Localization.StringPool.GetString342()],
        [Localization.StringPool.GetString343()]=[Localization.StringPool.GetString344(),Localization.StringPool.GetString345()],
        [Localization.StringPool.GetString346()]=[Localization.StringPool.GetString347(),Localization.StringPool.GetString348()],
        [Localization.StringPool.GetString349()]=[Localization.StringPool.GetString350(),Localization.StringPool.GetString351()],
        [Localization.StringPool.GetString352()]=[Localization.StringPool.GetString353(),Localization.StringPool.GetString354()],
        [Localization.StringPool.GetString355()]=[Localization.StringPool.GetString356(),Localization.StringPool.GetString357()],
        [Localization.StringPool.GetString358()]=[Localization.StringPool.GetString359(),Localization.StringPool.GetString360()],
        [Localization.StringPool.GetString361()]=[Localization.StringPool.GetString362(),Localization.StringPool.GetString363()],
        [Localization.StringPool.GetString364()]=[Localization.StringPool.GetString365(),Localization.StringPool.GetString366()],
        [Localization.StringPool.GetString367()]=[Localization.StringPool.GetString257(),Localization.StringPool.GetString258()],
        [Localization.StringPool.GetString368()]=[Localization.StringPool.GetString369(),Localization.StringPool.GetString370()],
        [Localization.StringPool.GetString371()]=[Localization.StringPool.GetString372(),Localization.StringPool.GetString373()],
        [Localization.StringPool.GetString374()]=[Localization.StringPool.GetString375(),Localization.StringPool.GetString376()],
        [Localization.StringPool.GetString377()]=[Localization.StringPool.GetString378(),Localization.StringPool.GetString379()],
        [Localization.StringPool.GetString380()]=[Localization.StringPool.GetString381(),Localization.StringPool.GetString382()],
        [Localization.StringPool.GetString203()]=[Localization.StringPool.GetString203(),Localization.StringPool.GetString205()],
        [Localization.StringPool.GetString206()]=[Localization.StringPool.GetString206(),Localization.StringPool.GetString208()],
        [Localization.StringPool.GetString209()]=[Localization.StringPool.GetString209(),Localization.StringPool.GetString383()],
        [Localization.StringPool.GetString220()]=[Localization.StringPool.GetString220(),Localization.StringPool.GetString222()],
        [Localization.StringPool.GetString223()]=[Localization.StringPool.GetString223(),Localization.StringPool.GetString225()],
        [Localization.StringPool.GetString384()]=[Localization.StringPool.GetString384(),Localization.StringPool.GetString229()],
        [Localization.StringPool.GetString385()]=[Localization.StringPool.GetString386(),Localization.StringPool.GetString387()],
        [Localization.StringPool.GetString388()]=[Localization.StringPool.GetString389(),Localization.StringPool.GetString390()],
        [Localization.StringPool.GetString391()]=[Localization.StringPool.GetString392(),Localization.StringPool.GetString393()],
        [Localization.StringPool.GetString394()]=[Localization.StringPool.GetString395(),Localization.StringPool.GetString396()],
        [Localization.StringPool.GetString127()]=[Localization.StringPool.GetString397(),Localization.StringPool.GetString398()],
        [Localization.StringPool.GetString399()]=[Localization.StringPool.GetString400(),Localization.StringPool.GetString401()],
        [Localization.StringPool.GetString402()]=[Localization.StringPool.GetString403(),Localization.StringPool.GetString404()],
        [Localization.StringPool.GetString405()]=[Localization.StringPool.GetString406(),Localization.StringPool.GetString407()],
        [Localization.StringPool.GetString408()]=[Localization.StringPool.GetString409(),Localization.StringPool.GetString410()],
        [Localization.StringPool.GetString154()]=[Localization.StringPool.GetString153(),Localization.StringPool.GetString155()],
        [Localization.StringPool.GetString411()]=[Localization.StringPool.GetString412(),Localization.StringPool.GetString413()],
        [Localization.StringPool.GetString414()]=[Localization.StringPool.GetString415(),Localization.StringPool.GetString416()],
        [Localization.StringPool.GetString417()]=[Localization.StringPool.GetString418(),Localization.StringPool.GetString419()],
        [Localization.StringPool.GetString420()]=[Localization.StringPool.GetString421(),Localization.StringPool.GetString422()],
        [Localization.StringPool.GetString423()]=[Localization.StringPool.GetString424(),Localization.StringPool.GetString425()],
        [Localization.StringPool.GetString426()]=[Localization.StringPool.GetString427(),Localization.StringPool.GetString428()],
        [Localization.StringPool.GetString429()]=[Localization.StringPool.GetString430(),Localization.StringPool.GetString431()],
        [Localization.StringPool.GetString432()]=[Localization.StringPool.GetString433(),Localization.StringPool.GetString434()]};
/// <summary>
/// Returns primary for language code GetString54, secondary for GetString70, and fallback for any other code, including
/// an empty or unknown one. This is the same 0/2/1 order as a CaseInsensitiveTexts row, so a row's
/// three texts can be passed straight in. The code is read once when it matches GetString54 and
/// twice otherwise.
/// </summary>
internal static string SelectVariant(string primary,string fallback,string secondary)
        => LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString54()
            ? primary
            : LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString70()?secondary:fallback;

/// <summary>
/// Looks the key up ignoring case and applies the same 0/2/1 rule as SelectVariant. An unknown key
/// comes back unchanged, so untranslated text still shows. Example: with code GetString70,
/// GetString133 returns GetString135; with any code other than GetString54 or GetString70 it
/// returns GetString133 itself, because that row repeats its key in the middle. A null key makes
/// Dictionary.TryGetValue throw ArgumentNullException.
/// </summary>
internal static string TranslateCaseInsensitive(string key)=>CaseInsensitiveTexts.TryGetValue(key,out var variants)
            ? LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString54()
                ? variants[0]
                : LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString70()?variants[2]:variants[1]
            : key;

/// <summary>
/// Converts an exact text into the current language through OrdinalTexts. Text that is not found is
/// returned unchanged, so this is safe to call on any string a window holds. Surrounding whitespace
/// counts as part of the key, which is why TextTranslator.TranslateText trims before calling.
/// </summary>
internal static string TranslateOrdinal(string text)
    {
        // Text passes through untouched for the GetString54 language. This matches
        // CaseInsensitiveTexts, where index 0 is that language's text and many of those index-0
        // texts reappear as OrdinalTexts keys.
        if (LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString54())
        {
            return text;
        }

        // Each row holds exactly two texts, so both indices are in range. Example: with code
        // GetString70, GetString157 yields GetString158; with a fallback code it yields
        // GetString156. These are the same texts CaseInsensitiveTexts returns for the key
        // GetString156.
        return OrdinalTexts.TryGetValue(text,out var variants)
            ? LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString70()?variants[1]:variants[0]
            : text;
    }
}
