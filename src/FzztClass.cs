/*
 * Attaches a context menu to one text box and runs copy, paste or select-all on it when an item is
 * clicked. Each item's click handler trims the header and matches it against fixed labels, acting
 * on the shared txb and cm fields. creatMenu must run before any click.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using WebGarnetra.ServiceReference1;

namespace WebGarnetra
{
    public class FzztClass
    {
        ContextMenu cm;
        TextBox txb;
        /// <summary>
        /// One instance serves one text box: calling creatMenu again replaces cm and txb for every
        /// item this instance created.
        /// </summary>
        public void creatMenu(TextBox textBox)
        {

            cm = new ContextMenu();
            cm.Items.Add(CreatItem("全选","A"));
            // The trim in mi_Click removes this header padding, so the padded labels still match
            // their switch cases.
            cm.Items.Add(CreatItem("       复制        ", "복사"));
            cm.Items.Add(CreatItem("       粘贴        ", "ybfz.png"));
            cm.Items.Add(new Separator());
            cm.Items.Add(CreatItem("删除文件","删除文件"));
            ContextMenuService.SetContextMenu(textBox, cm);
            txb = textBox;
        }
        MenuItem CreatItem(string menuitemheader,string imgsourceuri)
        {
            MenuItem mi = new MenuItem();
            mi.Header = menuitemheader;
            if (imgsourceuri != null)
            {
                Image img = new Image();
                // The second argument is converted as an image source; if the result is not an
                // ImageSource, the icon is null.
                img.Source = new ImageSourceConverter().ConvertFromString(imgsourceuri) as ImageSource;

                mi.Icon = img;
            }
            mi.Click += mi_Click;
            return mi;

        }
        void mi_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            try
            {
                // Any exception from the command is discarded so the focus restore and menu close
                // below still run.
                ExecuteMenuCommand(mi.Header.ToString().Trim());
            }
            catch (Exception )
            {
            }
            txb.Focus();
            cm.IsOpen = false;
        }
        void ExecuteMenuCommand(string menuText)
        {
            switch (menuText)
            {
                case "复制":
                    Clipboard.SetText(txb.SelectedText);
                    break;
                case "粘贴":
                    txb .SelectedText = Clipboard.GetText();
                    break;
                case "剪切":
                    Clipboard.SetText(txb.SelectedText);
                    txb.SelectedText = "";
                    break;
                case "全选":
                    txb.SelectAll();
                    break;
                default:
                    break;
            }
        }
    }
}
