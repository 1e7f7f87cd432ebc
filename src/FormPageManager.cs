using System.Collections.Generic;
using DotWrapper.Installer;

namespace ZenveNo
{
    /// <summary>
    /// Knows the wizard's pages by name, in the order they were added, and puts the one on view
    /// alone in the parent window's content panel.
    /// </summary>
    public class FormPageManager
    {
        private static FormPageManager manager;
        private List<string> names = new List<string>();
        private Dictionary<string, DotForm> forms = new Dictionary<string, DotForm>();
        private string current;

        public static FormPageManager GetManager()
        {
            if (manager == null)
            {
                manager = new FormPageManager();
            }
            return manager;
        }

        /// <summary>
        /// Adds a page after the others; a page added again under a name it had replaces it there.
        /// </summary>
        public void AddForm(string name, DotForm form)
        {
            if (!forms.ContainsKey(name))
            {
                names.Add(name);
            }
            forms[name] = form;
            form.TopLevel = false;
        }

        /// <summary>
        /// Hides the page on view and shows the named one in its place.
        /// </summary>
        public void LoadFormName(string name)
        {
            DotForm form = forms[name];
            var content = DotWrapper.Program.FrmParent.pnlContent;
            if (current != null)
            {
                forms[current].Hide();
            }
            content.Controls.Clear();
            current = name;
            content.Controls.Add(form);
            form.Show();
        }

        /// <summary>
        /// Shows the page after the one on view; past the last page the wizard is done.
        /// </summary>
        public void LoadNextForm()
        {
            int next = names.IndexOf(current) + 1;
            if (next < names.Count)
            {
                LoadFormName(names[next]);
                return;
            }
            ZenveNoManager.GetManager().FinalizeInstaller(true);
        }
    }
}
