/*
 * Walks a WPF window's visual and logical trees and rewrites, in place, the text of TextBlocks and
 * any string Content, Header or ToolTip, using Translator.TranslateOrdinal. Only elements that
 * exist when it is called are touched.
 */
namespace LicenseCheck;

internal static class TextTranslator
{
internal static void TranslateWindow(System.Windows.Window window)
    {
        window.Title=TranslateText(window.Title)??window.Title;
        TranslateTree(window,new System.Collections.Generic.HashSet<System.Windows.DependencyObject>(System.Collections.Generic.ReferenceEqualityComparer.Instance));
    }

    private static void TranslateTree(System.Windows.DependencyObject? node,System.Collections.Generic.HashSet<System.Windows.DependencyObject> visited)
    {
        // The reference-equality set keeps a node reached through both trees from being processed
        // twice, and it ends any cycle.
        if ((node is null)||!visited.Add(node))
        {
            return;
        }

        if (node is System.Windows.Controls.TextBlock textBlock)
        {
            textBlock.Text=TranslateText(textBlock.Text)??textBlock.Text;
        }

        if (node is System.Windows.Controls.ContentControl control)
        {
            if (control.Content is string content)
            {
                // If the trimmed text has a translation, that translation replaces the content and
                // the outer spaces are dropped. Otherwise the original string, spaces included, is
                // kept.
                control.Content=TranslateText(content.Trim())==content.Trim()?TranslateText(content)??content:TranslateText(content.Trim());
            }
        }

        if (node is System.Windows.Controls.HeaderedContentControl headered)
        {
            if (headered.Header is string header)
            {
                headered.Header=TranslateText(header)??header;
            }
        }

        if (node is System.Windows.FrameworkElement element)
        {
            if (element.ToolTip is string toolTip)
            {
                element.ToolTip=TranslateText(toolTip)??toolTip;
            }
        }
        
        // VisualTreeHelper accepts only Visual or Visual3D nodes, hence this check. Content
        // elements are reached through the logical-tree loop below.
        if (node is System.Windows.Media.Visual or System.Windows.Media.Media3D.Visual3D)
        {
            for (var index=0;index<System.Windows.Media.VisualTreeHelper.GetChildrenCount(node);index++)
            {
                TranslateTree(System.Windows.Media.VisualTreeHelper.GetChild(node,index),visited);
            }
        }
        
        foreach (var child in System.Windows.LogicalTreeHelper.GetChildren(node))
        {
            if ((child is System.Windows.FrameworkElement or System.Windows.FrameworkContentElement))
            {
                TranslateTree(child as System.Windows.DependencyObject,visited);
            }
        }
    }

    /// <summary>
    /// Returns text as is for null, blank or GetString54 input. Otherwise it returns the trimmed
    /// translation, or text with its original spacing when there is none.
    /// </summary>
    internal static string TranslateText(string? text)
        => string.IsNullOrWhiteSpace(text)||(LanguageSettings.CurrentLanguageCode()==Localization.StringPool.GetString54())
            ? text!
            : Translator.TranslateOrdinal(text.Trim())is{} translation&&translation!=text.Trim()
                ? translation
                : text;
}
