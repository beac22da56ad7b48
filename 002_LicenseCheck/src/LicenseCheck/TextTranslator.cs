/*
 * Walks a WPF window's visual and logical trees and rewrites, in place, the text of TextBlocks and
 * any string Content, Header or ToolTip, using Translator.TranslateOrdinal. Only elements that
 * exist when it is called are touched.
 */
namespace LicenseCheck;

internal static class TextTranslator
{
internal static void TranslateWindow(System.Windows.Window e)
    {
        e.Title=TranslateText(e.Title)??e.Title;
        TranslateTree(e,new System.Collections.Generic.HashSet<System.Windows.DependencyObject>(System.Collections.Generic.ReferenceEqualityComparer.Instance));
    }

    private static void TranslateTree(System.Windows.DependencyObject? e,System.Collections.Generic.HashSet<System.Windows.DependencyObject> f)
    {
        // The reference-equality set keeps a node reached through both trees from being processed
        // twice, and it ends any cycle.
        if ((e is null)||!f.Add(e))
        {
            return;
        }

        if (e is System.Windows.Controls.TextBlock g)
        {
            g.Text=TranslateText(g.Text)??g.Text;
        }

        if (e is System.Windows.Controls.ContentControl h)
        {
            if (h.Content is string i)
            {
                // If the trimmed text has a translation, that translation replaces the content and
                // the outer spaces are dropped. Otherwise the original string, spaces included, is
                // kept.
                h.Content=TranslateText(i.Trim())==i.Trim()?TranslateText(i)??i:TranslateText(i.Trim());
            }
        }

        if (e is System.Windows.Controls.HeaderedContentControl j)
        {
            if (j.Header is string k)
            {
                j.Header=TranslateText(k)??k;
            }
        }

        if (e is System.Windows.FrameworkElement l)
        {
            if (l.ToolTip is string m)
            {
                l.ToolTip=TranslateText(m)??m;
            }
        }
        
        // VisualTreeHelper accepts only Visual or Visual3D nodes, hence this check. Content
        // elements are reached through the logical-tree loop below.
        if (e is System.Windows.Media.Visual or System.Windows.Media.Media3D.Visual3D)
        {
            for (var n=0;n<System.Windows.Media.VisualTreeHelper.GetChildrenCount(e);n++)
            {
                TranslateTree(System.Windows.Media.VisualTreeHelper.GetChild(e,n),f);
            }
        }
        
        foreach (var o in System.Windows.LogicalTreeHelper.GetChildren(e))
        {
            if ((o is System.Windows.FrameworkElement or System.Windows.FrameworkContentElement))
            {
                TranslateTree(o as System.Windows.DependencyObject,f);
            }
        }
    }

    /// <summary>
    /// Returns e as is for null, blank or GetString54 input. Otherwise it returns the trimmed
    /// translation, or e with its original spacing when there is none.
    /// </summary>
    internal static string TranslateText(string? e)
        => string.IsNullOrWhiteSpace(e)||(LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString54())
            ? e!
            : Translator.TranslateOrdinal(e.Trim())is{} f&&f!=e.Trim()
                ? f
                : e;
}
