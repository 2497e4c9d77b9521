/*
 * Fills a text field on the settings dialog from links clicked in a tooltip's markup, and releases
 * one extra component when the dialog is disposed. The click handler compares the clicked link's
 * HRef with strings fetched from ResourceStrings.Messages. On a match it writes text into
 * mwHU2xX1Fl and hides the ujyg2b7tnm tooltip.
 */
using DevComponents.DotNetBar;

namespace DrataVel.Reader.Demo.Frms
{
	public partial class FrmAppSettings : FrmBaseDialog
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SuperTooltip_MarkupLinkClick(object c, MarkupLinkClickEventArgs e)
		{
			// Each branch tests HRef against one looked-up string and returns after filling the
			// text, so only the first matching link applies.
			if (e.HRef.Equals(ResourceStrings.Messages.BmDbNlrLi89(25090)))
			{
				mwHU2xX1Fl.Text = ResourceStrings.Messages.BmDbNlrLi89(25128);
				ujyg2b7tnm.HideTooltip();
				return;
			}
			if (e.HRef.Equals(ResourceStrings.Messages.BmDbNlrLi89(25176)))
			{
				mwHU2xX1Fl.Text = ResourceStrings.Messages.BmDbNlrLi89(25214);
				ujyg2b7tnm.HideTooltip();
				return;
			}
			if (e.HRef.Equals(ResourceStrings.Messages.BmDbNlrLi89(25262)))
			{
				mwHU2xX1Fl.Text = ResourceStrings.Messages.BmDbNlrLi89(25300);
				ujyg2b7tnm.HideTooltip();
				return;
			}
			if (e.HRef.Equals(ResourceStrings.Messages.BmDbNlrLi89(25348)))
			{
				mwHU2xX1Fl.Text = ResourceStrings.Messages.BmDbNlrLi89(25386);
				ujyg2b7tnm.HideTooltip();
				return;
			}
			if (e.HRef.Equals(ResourceStrings.Messages.BmDbNlrLi89(25446)))
			{
				mwHU2xX1Fl.Text = ResourceStrings.Messages.BmDbNlrLi89(25484);
				ujyg2b7tnm.HideTooltip();
				return;
			}
			if (e.HRef.Equals(ResourceStrings.Messages.BmDbNlrLi89(25544)))
			{
				mwHU2xX1Fl.Text = ResourceStrings.Messages.BmDbNlrLi89(25582);
				ujyg2b7tnm.HideTooltip();
				return;
			}
			// This link acts only when OYWhVB5oXp exists and holds a non-empty lastInventoryMsg;
			// otherwise the click changes nothing and the tooltip stays open.
			if (e.HRef.Equals(ResourceStrings.Messages.BmDbNlrLi89(25642)) && OYWhVB5oXp != null && !string.IsNullOrEmpty(OYWhVB5oXp.lastInventoryMsg))
			{
				// Drops the first two and last four characters; a 10-character message gives
				// Substring(2, 4), characters 2 through 5.
				mwHU2xX1Fl.Text = OYWhVB5oXp.lastInventoryMsg.Substring(2, OYWhVB5oXp.lastInventoryMsg.Length - 6);
				ujyg2b7tnm.HideTooltip();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Y1ThaxOPaa is released only on an explicit Dispose call, not during finalization,
			// before the base class disposes.
			if (disposing && Y1ThaxOPaa != null)
			{
				Y1ThaxOPaa.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
