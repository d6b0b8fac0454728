/*
 * Switches the running thread's culture and relabels Windows Forms screens from their compiled
 * resource files. It also looks up named messages from the Mensagens resources. AjustaCultura sets
 * both thread cultures, then relabels only the form title and the form's direct child controls.
 * ChangeCulture sets only the UI culture but walks the whole control tree, going into menu strip
 * items, their submenus and tool strip buttons, before it applies the form's own "$this" entries.
 * Resources are matched by each control's Name.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace appTIIE
{
    class ClassLanguages
    {
        #region Idiomas
        private static void AlteraThreadIdioma(string culture)
        {
            // CurrentCulture drives number and date formatting, and AlteraCultura reads its
            // resources with it. The true flag keeps the user's regional overrides.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture, true);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture, true);
        }

        private static void AlteraCultura(Form frm, System.ComponentModel.ComponentResourceManager resx)
        {
            //controi o nome de chamada:  nome do arquivo seguido pelo tipo da cultura
            frm.Text = resx.GetObject("$this.Text", System.Threading.Thread.CurrentThread.CurrentCulture).ToString();

            // Only top-level controls are visited here, so controls inside panels and menu items
            // keep their old text.
            foreach (Control obj in frm.Controls)
                resx.ApplyResources(obj, obj.Name, System.Threading.Thread.CurrentThread.CurrentCulture);
        }

        //chama os métodos de alteração de cultura e cria o resx
        public static void AjustaCultura(Form frm, string culture)
        {
            AlteraThreadIdioma(culture);
            // The manager is bound to the concrete form type, so it reads that form's own resx and
            // its culture-specific satellites.
            System.ComponentModel.ComponentResourceManager resx = new System.ComponentModel.ComponentResourceManager(frm.GetType());
            AlteraCultura(frm, resx);
        }
        #endregion

        //mensagem de acordo com a string passada...   
        public static String RetornaMensagem(String NomeMensagem)
        {
            System.Globalization.CultureInfo ReusourceCulture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo UIResourceCulture = System.Globalization.CultureInfo.CurrentUICulture;

            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Mensagens));

            // GetString returns null rather than throwing when NomeMensagem is not in Mensagens.
            return rm.GetString(NomeMensagem, System.Threading.Thread.CurrentThread.CurrentUICulture);
        }

        //Funcões que alteram o idioma em tempo de execução
        public static void ChangeCulture(Form frm, string cultureCode)
        {
            // GetCultureInfo throws CultureNotFoundException on an unknown code. CurrentCulture is
            // left as it was, so formatting keeps the previous locale.
            System.Globalization.CultureInfo theCultureInfo = System.Globalization.CultureInfo.GetCultureInfo(cultureCode);
            System.Threading.Thread.CurrentThread.CurrentUICulture = theCultureInfo;
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(frm.GetType());
            ApplyResourceToControl(res, frm, theCultureInfo);
            // "$this" is the designer's key prefix for the form itself, so the title and
            // form-level properties are applied last.
            res.ApplyResources(frm, "$this", theCultureInfo);
        }
        private static void ApplyResourceToControl(ComponentResourceManager res, Control control, System.Globalization.CultureInfo lang)
        {
            // This is an exact type match, so a class derived from MenuStrip or ToolStrip is not
            // walked. Strip items are not in Controls, which is why they need separate walks.
            if (control.GetType() == typeof(System.Windows.Forms.MenuStrip))
             {
                 MenuStrip control_menustrip = (MenuStrip)control;
                 ApplyResourceToToolStripItemCollection(control_menustrip.Items, res, lang);
             }

            if (control.GetType() == typeof(System.Windows.Forms.ToolStrip))
            {
                ToolStrip control_toolstrip = (ToolStrip)control;
                ApplyResourceToToolStripButtonItemCollection(control_toolstrip.Items, res, lang);
            }

            foreach (Control c in control.Controls)
            {
                // The recursion comes before the child's own resources are applied, so nested
                // containers are relabeled depth first.
                ApplyResourceToControl(res, c, lang);
                res.ApplyResources(c, c.Name, lang);
            }
            res.ApplyResources(control, control.Name, lang);
        }

        private static void ApplyResourceToToolStripItemCollection(ToolStripItemCollection col, ComponentResourceManager res, System.Globalization.CultureInfo lang)
        {
            int nSeparator = 0;
            for (int i = 0; i < col.Count; i++)
            {
                if (i >= 15) { nSeparator++; }
                // Separators are skipped. Each menu item's DropDownItems are relabeled
                // recursively, which covers submenus of any depth.
                if (col[i].GetType() != typeof(System.Windows.Forms.ToolStripSeparator))
                {
                    ToolStripItem sub_item = col[i];
                    if (sub_item.GetType() == typeof(System.Windows.Forms.ToolStripMenuItem))
                    {
                        ToolStripMenuItem sub_item_menu = (ToolStripMenuItem)sub_item;
                        ApplyResourceToToolStripItemCollection(sub_item_menu.DropDownItems, res, lang);
                    }
                    res.ApplyResources(sub_item, sub_item.Name, lang);
                }
            }
        }
        /// <summary>
        /// Unlike the menu walk, this stays at one level, so the sub-items of drop-down buttons are
        /// not relabeled.
        /// </summary>
        private static void ApplyResourceToToolStripButtonItemCollection(ToolStripItemCollection col, ComponentResourceManager res, System.Globalization.CultureInfo lang)
        {            
            for (int i = 0; i < col.Count; i++)
            {
                if (col[i].GetType() != typeof(System.Windows.Forms.ToolStripSeparator))
                {
                    ToolStripItem sub_item = col[i];
                    res.ApplyResources(sub_item, sub_item.Name, lang);
                }
            }
        }
    }
}
