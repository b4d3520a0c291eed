/*
 * Shows a three-by-three grid of gradient buttons for choosing a text alignment, where each
 * button's Tag holds its ContentAlignment. A click, or an outside call to SetAllAlignButtonColor,
 * gives the matching button the active start color and black text, and returns the rest to their
 * disabled colors. The choice is kept nowhere but in the buttons' StartColor, which GetActiveAlign
 * reads back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalraNor.PrineRio.SelectAlign
{
    /// <summary>
    /// テキスト位置のボタン群
    /// </summary>
    public partial class RSelectAlignButtons : UserControl
    {
        /// <summary>
        /// Equals the start color the designer gives the top-left button, so before any click
        /// GetActiveAlign reports TopLeft.
        /// </summary>
        private static readonly Color ALIGN_ACTIVE_COLOR = Color.FromArgb(255,255,192);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RSelectAlignButtons() {
            InitializeComponent();

            // The Tags are set here, after InitializeComponent, rather than in the designer; a
            // button without a Tag would make the unboxing casts in the handler and public methods
            // throw.
            btnAlignLeftTop.Tag = ContentAlignment.TopLeft;
            btnAlignLeftMiddle.Tag = ContentAlignment.MiddleLeft;
            btnAlignLeftBottom.Tag = ContentAlignment.BottomLeft;
            btnAlignCenterTop.Tag = ContentAlignment.TopCenter;
            btnAlignCenterMiddle.Tag = ContentAlignment.MiddleCenter;
            btnAlignCenterBottom.Tag = ContentAlignment.BottomCenter;
            btnAlignRightTop.Tag = ContentAlignment.TopRight;
            btnAlignRightMiddle.Tag = ContentAlignment.MiddleRight;
            btnAlignRightBottom.Tag = ContentAlignment.BottomRight;
        }

        #region イベント

        private void btnAlign_Click(object sender, EventArgs e) {
            // All nine buttons share this handler, and the sender's Tag picks the alignment. For
            // example, clicking the center button passes MiddleCenter and lights only that button.
            SetAllAlignButtonColor((ContentAlignment)((CustomComponent.RGradientButton)sender).Tag);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Highlights b when ca1 equals ca2. Otherwise it copies the button's own disabled start
        /// and fore colors back, which undoes an earlier highlight.
        /// </summary>
        private void SetAlignButtonColor(CustomComponent.RGradientButton b, ContentAlignment ca1, ContentAlignment ca2) {
            if (ca1 == ca2) {
                b.StartColor = ALIGN_ACTIVE_COLOR;
                b.ForeColor = Color.Black;
            } else {
                b.StartColor = b.StartDisabledColor;
                b.ForeColor = b.DisabledForeColor;
            }
        }

        /// <summary>
        /// Visits every button, so with distinct Tags at most one stays active.
        /// </summary>
        public void SetAllAlignButtonColor(ContentAlignment ca) {
            SetAlignButtonColor(btnAlignLeftTop,	ca, (ContentAlignment)btnAlignLeftTop.Tag);
            SetAlignButtonColor(btnAlignLeftMiddle, ca, (ContentAlignment)btnAlignLeftMiddle.Tag);
            SetAlignButtonColor(btnAlignLeftBottom, ca, (ContentAlignment)btnAlignLeftBottom.Tag);
            SetAlignButtonColor(btnAlignCenterTop,	ca, (ContentAlignment)btnAlignCenterTop.Tag);
            SetAlignButtonColor(btnAlignCenterMiddle, ca, (ContentAlignment)btnAlignCenterMiddle.Tag);
            SetAlignButtonColor(btnAlignCenterBottom, ca, (ContentAlignment)btnAlignCenterBottom.Tag);
            SetAlignButtonColor(btnAlignRightTop,	ca, (ContentAlignment)btnAlignRightTop.Tag);
            SetAlignButtonColor(btnAlignRightMiddle, ca, (ContentAlignment)btnAlignRightMiddle.Tag);
            SetAlignButtonColor(btnAlignRightBottom, ca,  (ContentAlignment)btnAlignRightBottom.Tag);
        }

        /// <summary>
        /// セットされている文字配置を得る
        /// </summary>
        public ContentAlignment GetActiveAlign() {
            // Checks the buttons in a fixed order and returns the first one holding the active
            // color.
            if (btnAlignLeftTop.StartColor == ALIGN_ACTIVE_COLOR)
                return (ContentAlignment)btnAlignLeftTop.Tag;
            if (btnAlignLeftMiddle.StartColor == ALIGN_ACTIVE_COLOR)
                return (ContentAlignment)btnAlignLeftMiddle.Tag;
            if (btnAlignLeftBottom.StartColor == ALIGN_ACTIVE_COLOR)
                return (ContentAlignment)btnAlignLeftBottom.Tag;
            if (btnAlignCenterTop.StartColor == ALIGN_ACTIVE_COLOR)
                return (ContentAlignment)btnAlignCenterTop.Tag;
            if (btnAlignCenterMiddle.StartColor == ALIGN_ACTIVE_COLOR)
                return (ContentAlignment)btnAlignCenterMiddle.Tag;
            if (btnAlignCenterBottom.StartColor == ALIGN_ACTIVE_COLOR)
                return (ContentAlignment)btnAlignCenterBottom.Tag;
            if (btnAlignRightTop.StartColor == ALIGN_ACTIVE_COLOR)
                return (ContentAlignment)btnAlignRightTop.Tag;
            if (btnAlignRightMiddle.StartColor == ALIGN_ACTIVE_COLOR)
                return (ContentAlignment)btnAlignRightMiddle.Tag;
            if (btnAlignRightBottom.StartColor == ALIGN_ACTIVE_COLOR)
                return (ContentAlignment)btnAlignRightBottom.Tag;
            // Falls back to TopLeft when no button carries the active color.
            return ContentAlignment.TopLeft;
        }

        #endregion
    }
}
