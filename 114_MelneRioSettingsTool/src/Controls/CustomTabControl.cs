/*
 * Ties each tab page to an external button whose text matches the page text. The buttons can then
 * select, hide and reshow pages, and the button of the selected page is highlighted. Init must run
 * first, because it builds the page-button list that every other method looks up; before that,
 * Hide and Click return without effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using MelneRio.SettingsTool.Properties;

namespace MelneRio.SettingsTool.Controls
{
    public class CustomTabControl : TabControl
    {
        bool _inited;
        public void Init(params Button[] buttons)
        {
            // Every page needs a button, so the counts must match. A page whose text matches no
            // button makes MatchButton throw.
            if (buttons.Length != TabPages.Count)
            {
                throw new Exception("Button's count mismatch");
            }
            SelectedIndexChanged += OnSelectedChanged;
            foreach (var page in TabPages.Cast<TabPage>())
            {
                // _matches keeps the page order as it was at Init, which Hide later uses to find a
                // reinsertion position.
                _matches.Add(new Match { Page = page, Button = MatchButton(page, buttons) });
            }
            _inited = true;
        }
        public void Hide(Button button, bool hide = true)
        {
            if (!_inited) { return; }
            var page = MatchPage(button);
            if (hide)
            {
                // Captured before removal, since a removed page can no longer be the selected tab;
                // the highlight is refreshed only in that case.
                bool selected = SelectedTab == page;
                TabPages.Remove(page);
                if (selected)
                {
                    OnSelectedChangedImpl();
                }
            }
            else
            {
                // Counts visible buttons in Init order up to and including the target. The target
                // is still hidden at this point, so it adds nothing. Example: with pages A, B, C
                // and B hidden, A counts 1, then B stops the search, so B is reinserted at index
                // 1.
                int index = 0;
                _matches.Find(m =>
                {
                    if (m.Button.Visible)
                    {
                        index++;
                    }
                    return m.Button == button;
                });
                TabPages.Insert(index, page);
            }
            // Set last, after the index count above has read the old value.
            button.Visible = !hide;
        }
        public void Click(Button button)
        {
            if (!_inited) { return; }
            SelectedTab = MatchPage(button);
        }
        void OnSelectedChanged(object s, EventArgs e)
        {
            OnSelectedChangedImpl();
        }
        void OnSelectedChangedImpl()
        {
            // With no page left (the last one hidden), there is no button to highlight.
            if (SelectedTab == null) { return; }
            var button = MatchButton(SelectedTab);
            foreach (var b in _matches.Select(m => m.Button))
            {
                b.BackgroundImage = null;
                // Every button is first reset to the regular style, so only the selected page's
                // button ends up bold with the background image.
                b.ForeColor = Color.FromArgb(0, 47, 133, 173);
                b.Font = new Font(b.Font, FontStyle.Regular);
            }
            button.Font = new Font(button.Font, FontStyle.Bold);
            button.ForeColor = Color.FromArgb(0, 68, 68, 68);
            button.BackgroundImage = Resources.Back1;
        }
        protected override void WndProc(ref Message m)
        {
            // Outside the designer, this message is answered with 1 and is not passed to the base
            // control.
            if (m.Msg == 0x1328 && !DesignMode)
            {
                m.Result = (System.IntPtr)1;
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Matches on text, ignoring case. The first matching button wins, and no match throws.
        /// </summary>
        Button MatchButton(TabPage page, Button[] buttons)
        {
            foreach (Button button in buttons)
            {
                if (page.Text.Equals(button.Text, StringComparison.OrdinalIgnoreCase))
                {
                    return button;
                }
            }
            throw new Exception("Name mismatch");
        }

        TabPage MatchPage(Button button)
        {
            var page = _matches.FirstOrDefault(m => m.Button == button)?.Page;
            if (page == null)
            {
                throw new Exception("Button mismatch: Name " + button.Text);
            }
            return page;
        }

        Button MatchButton(TabPage page)
        {
            var button = _matches.FirstOrDefault(m => m.Page == page)?.Button;
            if (button == null)
            {
                throw new Exception("Page mismatch: Name " + page.Text);
            }
            return button;
        }

        readonly List<Match> _matches = new List<Match>();

        class Match
        {
            public TabPage Page { get; set; }
            public Button Button { get; set; }
        }
    }
}
