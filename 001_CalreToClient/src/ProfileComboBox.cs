/*
 * Draws the combo box entries itself so that each profile shows its state, and every item must be
 * a DataWrapper. The wrapped data decides the layout. Runnable profiles get a 23-pixel strip,
 * green when active and pink when not, with an A for autostart and an M for manual start, each
 * green or red. Other profiles get an 8-pixel strip. Recognition schemes get a 13-pixel strip and
 * a red F when they are marked as fallback. Any other wrapped data is drawn as plain text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Client
{
    internal class ProfileComboBox : ComboBox
    {
        public ProfileComboBox()
        {
            InitializeComponent();
            // Without owner drawing, WinForms would never call the OnDrawItem override below.
            this.DrawMode = DrawMode.OwnerDrawVariable;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // The index can be -1, for example when there is no selection to paint, so leave
            // before indexing Items.
            if (e.Index < 0 || e.Index >= Items.Count) return;
            // The type check is exact, so objects of any other type, even subclasses of
            // DataWrapper, get no drawing beyond the base call.
            if (Items[e.Index].GetType() != typeof(DataWrapper)) return;

            var g = e.Graphics;

            var item = (DataWrapper)Items[e.Index];
            e.DrawBackground();

            // Fills the item with the control's back colour, inset by one pixel on each side, so
            // only a 1-pixel frame of the DrawBackground highlight stays visible.
            g.FillRectangle(new SolidBrush(this.BackColor), new Rectangle(e.Bounds.X+1, e.Bounds.Y+1, e.Bounds.Width-2, e.Bounds.Height-2));

            // IsSubclassOf is strict, so data whose type is exactly Profil falls through to the
            // plain-text case.
            if (item.data != null && item.data.GetType().IsSubclassOf(typeof(Profil)))
            {
                var p = (Profil)item.data;

                var active = p.aktiv;

                if (p.GetType().IsSubclassOf(typeof(RunnableProfil)))
                {
                    var rp = (RunnableProfil)p;

                    // Any autostart mode other than kein_autostart counts as automatic start.
                    var autostart = rp.autostart_modus != AutoStart_Modis.kein_autostart;
                    var manualstart = rp.manuell_startbar;

                    // The strip starts at X+1 and is 23 pixels wide, so the name starts just right
                    // of it at X+25; A and M sit inside the strip, 8 pixels apart.
                    g.FillRectangle(new SolidBrush(active ? Color.LightGreen : Color.Pink), new Rectangle(e.Bounds.X+1, e.Bounds.Y+1, 23, e.Bounds.Height-2));
                    g.DrawString("A", e.Font, new SolidBrush(autostart ? Color.Green : Color.Red), e.Bounds.X + 2, e.Bounds.Y + 1);
                    g.DrawString("M", e.Font, new SolidBrush(manualstart ? Color.Green : Color.Red), e.Bounds.X + 10, e.Bounds.Y + 1);
                    g.DrawString(item.ToString(), e.Font, new SolidBrush(this.ForeColor), e.Bounds.X + 25, e.Bounds.Y + 1);
                }
                else
                {
                    g.FillRectangle(new SolidBrush(active ? Color.LightGreen : Color.Pink), new Rectangle(e.Bounds.X+1, e.Bounds.Y+1, 8, e.Bounds.Height-2));
                    g.DrawString(item.ToString(), e.Font, new SolidBrush(this.ForeColor), e.Bounds.X + 10, e.Bounds.Y + 1);
                }
            }
            else if (item.data != null && item.data.GetType() == typeof(BarcodeProfil_Erkennungsschema))
            {
                // This case is reached only when the data is exactly this scheme type; a subclass
                // gets plain text.
                var ep = (BarcodeProfil_Erkennungsschema)item.data;

                var active = ep.aktiv;
                var fallback = ep.fallback;

                g.FillRectangle(new SolidBrush(active ? Color.LightGreen : Color.Pink), new Rectangle(e.Bounds.X+1, e.Bounds.Y+1, 13, e.Bounds.Height-2));
                g.DrawString(item.ToString(), e.Font, new SolidBrush(this.ForeColor), e.Bounds.X + 15, e.Bounds.Y + 1);
                // The F goes inside the 13-pixel strip at X+2, left of the name at X+15.
                if(fallback)
                    g.DrawString("F", e.Font, new SolidBrush(Color.Red), e.Bounds.X + 2, e.Bounds.Y + 1);
            }
            else
                g.DrawString(item.ToString(), e.Font, new SolidBrush(this.ForeColor), e.Bounds.X, e.Bounds.Y + 1);

            // The focus rectangle is drawn last so it stays on top of all the fills.
            e.DrawFocusRectangle();
        }

        #region Designer Code

        private IContainer components;
        /// <summary>
        /// Frees the designer container only on explicit disposal, not when called from the
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
