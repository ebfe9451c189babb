/*
 * Applies the state of a modifier checkbox to one entry of the amsj array, and rolls the change
 * back when a duplicate check rejects the resulting binding. SetCtrlMod reads the shared field
 * ctrlid to choose which amsj entry the checkbox belongs to. It writes the checkbox value into
 * that entry's cmod flag and, if the entry has an event assigned, asks check_pov_duplicate or
 * check_button_duplicate whether the binding is still acceptable. When the check returns false,
 * both the flag and the checkbox are flipped back so they stay in agreement. ctrlid, and fscid for
 * one case, must identify the edited control before the handler runs; other values change nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace F4E
{
	/// <summary>
	/// Interaction logic for Module_F4E.xaml
	/// </summary>
	public partial class Module_F4E : UserControl
	{
		/// <summary>
		/// Event handler that never reads its sender or event arguments; all of its input comes
		/// from ctrlid, fscid, amsj and the two checkboxes. Each case runs the same four steps on a
		/// different amsj index. It stores the checkbox value in cmod, stops if HasEvent is false,
		/// runs the POV or button duplicate check, and on a false result undoes both the flag and
		/// the checkbox. After an undo the box and the flag still match: a box that was just
		/// checked ends unchecked, with cmod false.
		/// </summary>
		private void SetCtrlMod(object sender, RoutedEventArgs e)
		{
			// ctrlid does not map to amsj by a single offset. Cases 1 and 2 use ctrlid minus 1,
			// and case 3 spreads over indexes 2 to 4. Cases 4 to 26 use ctrlid plus 1, 29 to 38
			// use minus 1, 40 and 41 use minus 2, 43 and 44 use minus 3, and 46 to 57 use minus 4.
			// The values 27, 28, 39, 42 and 45 match no case, nor does anything below 1 or above
			// 57, so the handler then returns without effect. The highest index touched is 53, so
			// amsj needs at least 54 entries for case 57.
			switch (ctrlid)
			{
				// ctrlid 1 maps to amsj[0].
				case 1:
					// IsChecked is a nullable bool, and reading Value throws
					// InvalidOperationException when it holds null, so the box must be checked or
					// unchecked here. The flag is written first, so the state of amsj during the
					// duplicate check already includes the new modifier value.
					amsj[0].cmod = cbctrl_mod.IsChecked.Value;
					// An entry without an event keeps the new cmod with no check. With an event, a
					// POV id above -1 routes to check_pov_duplicate with that id, and otherwise
					// check_button_duplicate is used with the button id. Both receive the entry's
					// GUID, its data cast to int, and the entry's own index (0 here) as the last
					// argument.
					if (amsj[0].HasEvent())
						if ((amsj[0].GetPOVID() > -1 ? check_pov_duplicate(amsj[0].GetGuid(), amsj[0].GetPOVID(), (int) amsj[0].GetData(), 0) : check_button_duplicate(amsj[0].GetGuid(), amsj[0].GetButtonID(), (int)amsj[0].GetData(), 0)) == false)
						{
							// Rejected: cmod is set to the opposite of the checkbox's current
							// value, which is the value it held before this handler stored the new
							// one. Example: the box was just checked, so cmod was set to true; the
							// check returned false, and cmod becomes false.
							amsj[0].cmod = !cbctrl_mod.IsChecked.Value;
							// Flipping the box after the flag keeps the two in step; in the
							// example above the box goes from checked to unchecked. Reversing
							// these two lines would make cmod copy the already flipped box, so it
							// would end up equal to the rejected value.
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					// break ends the case, so one call updates at most one amsj entry.
					break;
				// ctrlid 2 maps to amsj[1] and passes index 1 to the duplicate checks.
				case 2:
					amsj[1].cmod = cbctrl_mod.IsChecked.Value;
					// Skipping the check when HasEvent is false means an entry with no event can
					// take either modifier state without a conflict test.
					if (amsj[1].HasEvent())
						if ((amsj[1].GetPOVID() > -1 ? check_pov_duplicate(amsj[1].GetGuid(), amsj[1].GetPOVID(), (int)amsj[1].GetData(), 1) : check_button_duplicate(amsj[1].GetGuid(), amsj[1].GetButtonID(), (int)amsj[1].GetData(), 1)) == false)
						{
							amsj[1].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				// ctrlid 3 covers three entries chosen by fscid, and it reads cbctrl_mod_fs
				// instead of cbctrl_mod. fscid 1, 2 and 3 select amsj[2], amsj[3] and amsj[4]; any
				// other fscid leaves all three unchanged.
				case 3:
					// The three tests are separate ifs rather than else-ifs, but nothing inside
					// them assigns fscid, so at most one block runs per call.
					if (fscid == 1)
					{
						// Same steps as the other cases, but both the stored value and the
						// rollback use cbctrl_mod_fs.
						amsj[2].cmod = cbctrl_mod_fs.IsChecked.Value;
						if (amsj[2].HasEvent())
							if ((amsj[2].GetPOVID() > -1 ? check_pov_duplicate(amsj[2].GetGuid(), amsj[2].GetPOVID(), (int)amsj[2].GetData(), 2) : check_button_duplicate(amsj[2].GetGuid(), amsj[2].GetButtonID(), (int)amsj[2].GetData(), 2)) == false)
							{
								// Rolling back through cbctrl_mod_fs keeps this box consistent
								// with amsj[2]; cbctrl_mod is not touched anywhere in case 3.
								amsj[2].cmod = !cbctrl_mod_fs.IsChecked.Value;
								cbctrl_mod_fs.IsChecked = !cbctrl_mod_fs.IsChecked.Value;
							}
					}
					// fscid 2 selects amsj[3], with index 3 for the checks.
					if (fscid == 2)
					{
						amsj[3].cmod = cbctrl_mod_fs.IsChecked.Value;
						if (amsj[3].HasEvent())
							if ((amsj[3].GetPOVID() > -1 ? check_pov_duplicate(amsj[3].GetGuid(), amsj[3].GetPOVID(), (int)amsj[3].GetData(), 3) : check_button_duplicate(amsj[3].GetGuid(), amsj[3].GetButtonID(), (int)amsj[3].GetData(), 3)) == false)
							{
								amsj[3].cmod = !cbctrl_mod_fs.IsChecked.Value;
								cbctrl_mod_fs.IsChecked = !cbctrl_mod_fs.IsChecked.Value;
							}
					}
					// fscid 3 selects amsj[4], the last of the three entries that share
					// cbctrl_mod_fs.
					if (fscid == 3)
					{
						amsj[4].cmod = cbctrl_mod_fs.IsChecked.Value;
						if (amsj[4].HasEvent())
							if ((amsj[4].GetPOVID() > -1 ? check_pov_duplicate(amsj[4].GetGuid(), amsj[4].GetPOVID(), (int)amsj[4].GetData(), 4) : check_button_duplicate(amsj[4].GetGuid(), amsj[4].GetButtonID(), (int)amsj[4].GetData(), 4)) == false)
							{
								amsj[4].cmod = !cbctrl_mod_fs.IsChecked.Value;
								cbctrl_mod_fs.IsChecked = !cbctrl_mod_fs.IsChecked.Value;
							}
					}
					break;
				// From ctrlid 4 onward the index is ctrlid plus 1, because indexes 2 to 4 are
				// taken by case 3; ctrlid 4 maps to amsj[5].
				case 4:
					amsj[5].cmod = cbctrl_mod.IsChecked.Value;
					// In every case the index given to the duplicate checks equals the amsj index
					// used in that case, 5 here. Changing the index of one case means changing
					// every place it appears in that case.
					if (amsj[5].HasEvent())
						if ((amsj[5].GetPOVID() > -1 ? check_pov_duplicate(amsj[5].GetGuid(), amsj[5].GetPOVID(), (int)amsj[5].GetData(), 5) : check_button_duplicate(amsj[5].GetGuid(), amsj[5].GetButtonID(), (int)amsj[5].GetData(), 5)) == false)
						{
							amsj[5].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 5:
					amsj[6].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[6].HasEvent())
						if ((amsj[6].GetPOVID() > -1 ? check_pov_duplicate(amsj[6].GetGuid(), amsj[6].GetPOVID(), (int)amsj[6].GetData(), 6) : check_button_duplicate(amsj[6].GetGuid(), amsj[6].GetButtonID(), (int)amsj[6].GetData(), 6)) == false)
						{
							amsj[6].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 6:
					amsj[7].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[7].HasEvent())
						if ((amsj[7].GetPOVID() > -1 ? check_pov_duplicate(amsj[7].GetGuid(), amsj[7].GetPOVID(), (int)amsj[7].GetData(), 7) : check_button_duplicate(amsj[7].GetGuid(), amsj[7].GetButtonID(), (int)amsj[7].GetData(), 7)) == false)
						{
							amsj[7].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 7:
					amsj[8].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[8].HasEvent())
						if ((amsj[8].GetPOVID() > -1 ? check_pov_duplicate(amsj[8].GetGuid(), amsj[8].GetPOVID(), (int)amsj[8].GetData(), 8) : check_button_duplicate(amsj[8].GetGuid(), amsj[8].GetButtonID(), (int)amsj[8].GetData(), 8)) == false)
						{
							amsj[8].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 8:
					amsj[9].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[9].HasEvent())
						if ((amsj[9].GetPOVID() > -1 ? check_pov_duplicate(amsj[9].GetGuid(), amsj[9].GetPOVID(), (int)amsj[9].GetData(), 9) : check_button_duplicate(amsj[9].GetGuid(), amsj[9].GetButtonID(), (int)amsj[9].GetData(), 9)) == false)
						{
							amsj[9].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				// ctrlid 9 maps to amsj[10], continuing the plus-one offset.
				case 9:
					amsj[10].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[10].HasEvent())
						if ((amsj[10].GetPOVID() > -1 ? check_pov_duplicate(amsj[10].GetGuid(), amsj[10].GetPOVID(), (int)amsj[10].GetData(), 10) : check_button_duplicate(amsj[10].GetGuid(), amsj[10].GetButtonID(), (int)amsj[10].GetData(), 10)) == false)
						{
							amsj[10].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 10:
					amsj[11].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[11].HasEvent())
						if ((amsj[11].GetPOVID() > -1 ? check_pov_duplicate(amsj[11].GetGuid(), amsj[11].GetPOVID(), (int)amsj[11].GetData(), 11) : check_button_duplicate(amsj[11].GetGuid(), amsj[11].GetButtonID(), (int)amsj[11].GetData(), 11)) == false)
						{
							amsj[11].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 11:
					amsj[12].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[12].HasEvent())
						if ((amsj[12].GetPOVID() > -1 ? check_pov_duplicate(amsj[12].GetGuid(), amsj[12].GetPOVID(), (int)amsj[12].GetData(), 12) : check_button_duplicate(amsj[12].GetGuid(), amsj[12].GetButtonID(), (int)amsj[12].GetData(), 12)) == false)
						{
							amsj[12].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 12:
					amsj[13].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[13].HasEvent())
						if ((amsj[13].GetPOVID() > -1 ? check_pov_duplicate(amsj[13].GetGuid(), amsj[13].GetPOVID(), (int)amsj[13].GetData(), 13) : check_button_duplicate(amsj[13].GetGuid(), amsj[13].GetButtonID(), (int)amsj[13].GetData(), 13)) == false)
						{
							amsj[13].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 13:
					amsj[14].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[14].HasEvent())
						if ((amsj[14].GetPOVID() > -1 ? check_pov_duplicate(amsj[14].GetGuid(), amsj[14].GetPOVID(), (int)amsj[14].GetData(), 14) : check_button_duplicate(amsj[14].GetGuid(), amsj[14].GetButtonID(), (int)amsj[14].GetData(), 14)) == false)
						{
							amsj[14].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 14:
					amsj[15].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[15].HasEvent())
						if ((amsj[15].GetPOVID() > -1 ? check_pov_duplicate(amsj[15].GetGuid(), amsj[15].GetPOVID(), (int)amsj[15].GetData(), 15) : check_button_duplicate(amsj[15].GetGuid(), amsj[15].GetButtonID(), (int)amsj[15].GetData(), 15)) == false)
						{
							amsj[15].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 15:
					amsj[16].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[16].HasEvent())
						if ((amsj[16].GetPOVID() > -1 ? check_pov_duplicate(amsj[16].GetGuid(), amsj[16].GetPOVID(), (int)amsj[16].GetData(), 16) : check_button_duplicate(amsj[16].GetGuid(), amsj[16].GetButtonID(), (int)amsj[16].GetData(), 16)) == false)
						{
							amsj[16].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 16:
					amsj[17].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[17].HasEvent())
						if ((amsj[17].GetPOVID() > -1 ? check_pov_duplicate(amsj[17].GetGuid(), amsj[17].GetPOVID(), (int)amsj[17].GetData(), 17) : check_button_duplicate(amsj[17].GetGuid(), amsj[17].GetButtonID(), (int)amsj[17].GetData(), 17)) == false)
						{
							amsj[17].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 17:
					amsj[18].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[18].HasEvent())
						if ((amsj[18].GetPOVID() > -1 ? check_pov_duplicate(amsj[18].GetGuid(), amsj[18].GetPOVID(), (int)amsj[18].GetData(), 18) : check_button_duplicate(amsj[18].GetGuid(), amsj[18].GetButtonID(), (int)amsj[18].GetData(), 18)) == false)
						{
							amsj[18].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 18:
					amsj[19].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[19].HasEvent())
						if ((amsj[19].GetPOVID() > -1 ? check_pov_duplicate(amsj[19].GetGuid(), amsj[19].GetPOVID(), (int)amsj[19].GetData(), 19) : check_button_duplicate(amsj[19].GetGuid(), amsj[19].GetButtonID(), (int)amsj[19].GetData(), 19)) == false)
						{
							amsj[19].cmod = !cbctrl_mod.IsChecked.Value;
							// ctrlid 18 maps to amsj[19]; an undo here touches only that entry and
							// cbctrl_mod, never neighbouring entries.
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 19:
					amsj[20].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[20].HasEvent())
						if ((amsj[20].GetPOVID() > -1 ? check_pov_duplicate(amsj[20].GetGuid(), amsj[20].GetPOVID(), (int)amsj[20].GetData(), 20) : check_button_duplicate(amsj[20].GetGuid(), amsj[20].GetButtonID(), (int)amsj[20].GetData(), 20)) == false)
						{
							amsj[20].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 20:
					amsj[21].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[21].HasEvent())
						if ((amsj[21].GetPOVID() > -1 ? check_pov_duplicate(amsj[21].GetGuid(), amsj[21].GetPOVID(), (int)amsj[21].GetData(), 21) : check_button_duplicate(amsj[21].GetGuid(), amsj[21].GetButtonID(), (int)amsj[21].GetData(), 21)) == false)
						{
							amsj[21].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 21:
					amsj[22].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[22].HasEvent())
						if ((amsj[22].GetPOVID() > -1 ? check_pov_duplicate(amsj[22].GetGuid(), amsj[22].GetPOVID(), (int)amsj[22].GetData(), 22) : check_button_duplicate(amsj[22].GetGuid(), amsj[22].GetButtonID(), (int)amsj[22].GetData(), 22)) == false)
						{
							amsj[22].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 22:
					amsj[23].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[23].HasEvent())
						if ((amsj[23].GetPOVID() > -1 ? check_pov_duplicate(amsj[23].GetGuid(), amsj[23].GetPOVID(), (int)amsj[23].GetData(), 23) : check_button_duplicate(amsj[23].GetGuid(), amsj[23].GetButtonID(), (int)amsj[23].GetData(), 23)) == false)
						{
							amsj[23].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 23:
					amsj[24].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[24].HasEvent())
						if ((amsj[24].GetPOVID() > -1 ? check_pov_duplicate(amsj[24].GetGuid(), amsj[24].GetPOVID(), (int)amsj[24].GetData(), 24) : check_button_duplicate(amsj[24].GetGuid(), amsj[24].GetButtonID(), (int)amsj[24].GetData(), 24)) == false)
						{
							amsj[24].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 24:
					amsj[25].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[25].HasEvent())
						if ((amsj[25].GetPOVID() > -1 ? check_pov_duplicate(amsj[25].GetGuid(), amsj[25].GetPOVID(), (int)amsj[25].GetData(), 25) : check_button_duplicate(amsj[25].GetGuid(), amsj[25].GetButtonID(), (int)amsj[25].GetData(), 25)) == false)
						{
							amsj[25].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 25:
					amsj[26].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[26].HasEvent())
						if ((amsj[26].GetPOVID() > -1 ? check_pov_duplicate(amsj[26].GetGuid(), amsj[26].GetPOVID(), (int)amsj[26].GetData(), 26) : check_button_duplicate(amsj[26].GetGuid(), amsj[26].GetButtonID(), (int)amsj[26].GetData(), 26)) == false)
						{
							amsj[26].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				// ctrlid 26 maps to amsj[27], the last entry with the plus-one offset; ctrlid 27
				// and 28 have no case and return without changes.
				case 26:
					amsj[27].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[27].HasEvent())
						if ((amsj[27].GetPOVID() > -1 ? check_pov_duplicate(amsj[27].GetGuid(), amsj[27].GetPOVID(), (int)amsj[27].GetData(), 27) : check_button_duplicate(amsj[27].GetGuid(), amsj[27].GetButtonID(), (int)amsj[27].GetData(), 27)) == false)
						{
							amsj[27].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				// From ctrlid 29 the offset becomes minus 1, so 29 maps to amsj[28], the entry
				// right after the one used by ctrlid 26. The amsj indexes stay contiguous across
				// the gap in ctrlid values.
				case 29:
					amsj[28].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[28].HasEvent())
						if ((amsj[28].GetPOVID() > -1 ? check_pov_duplicate(amsj[28].GetGuid(), amsj[28].GetPOVID(), (int)amsj[28].GetData(), 28) : check_button_duplicate(amsj[28].GetGuid(), amsj[28].GetButtonID(), (int)amsj[28].GetData(), 28)) == false)
						{
							amsj[28].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 30:
					amsj[29].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[29].HasEvent())
						if ((amsj[29].GetPOVID() > -1 ? check_pov_duplicate(amsj[29].GetGuid(), amsj[29].GetPOVID(), (int)amsj[29].GetData(), 29) : check_button_duplicate(amsj[29].GetGuid(), amsj[29].GetButtonID(), (int)amsj[29].GetData(), 29)) == false)
						{
							amsj[29].cmod = !cbctrl_mod.IsChecked.Value;
							// ctrlid 30 maps to amsj[29].
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 31:
					amsj[30].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[30].HasEvent())
						if ((amsj[30].GetPOVID() > -1 ? check_pov_duplicate(amsj[30].GetGuid(), amsj[30].GetPOVID(), (int)amsj[30].GetData(), 30) : check_button_duplicate(amsj[30].GetGuid(), amsj[30].GetButtonID(), (int)amsj[30].GetData(), 30)) == false)
						{
							amsj[30].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 32:
					amsj[31].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[31].HasEvent())
						if ((amsj[31].GetPOVID() > -1 ? check_pov_duplicate(amsj[31].GetGuid(), amsj[31].GetPOVID(), (int)amsj[31].GetData(), 31) : check_button_duplicate(amsj[31].GetGuid(), amsj[31].GetButtonID(), (int)amsj[31].GetData(), 31)) == false)
						{
							amsj[31].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 33:
					amsj[32].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[32].HasEvent())
						if ((amsj[32].GetPOVID() > -1 ? check_pov_duplicate(amsj[32].GetGuid(), amsj[32].GetPOVID(), (int)amsj[32].GetData(), 32) : check_button_duplicate(amsj[32].GetGuid(), amsj[32].GetButtonID(), (int)amsj[32].GetData(), 32)) == false)
						{
							amsj[32].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 34:
					amsj[33].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[33].HasEvent())
						if ((amsj[33].GetPOVID() > -1 ? check_pov_duplicate(amsj[33].GetGuid(), amsj[33].GetPOVID(), (int)amsj[33].GetData(), 33) : check_button_duplicate(amsj[33].GetGuid(), amsj[33].GetButtonID(), (int)amsj[33].GetData(), 33)) == false)
						{
							amsj[33].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 35:
					amsj[34].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[34].HasEvent())
						if ((amsj[34].GetPOVID() > -1 ? check_pov_duplicate(amsj[34].GetGuid(), amsj[34].GetPOVID(), (int)amsj[34].GetData(), 34) : check_button_duplicate(amsj[34].GetGuid(), amsj[34].GetButtonID(), (int)amsj[34].GetData(), 34)) == false)
						{
							amsj[34].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 36:
					amsj[35].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[35].HasEvent())
						if ((amsj[35].GetPOVID() > -1 ? check_pov_duplicate(amsj[35].GetGuid(), amsj[35].GetPOVID(), (int)amsj[35].GetData(), 35) : check_button_duplicate(amsj[35].GetGuid(), amsj[35].GetButtonID(), (int)amsj[35].GetData(), 35)) == false)
						{
							amsj[35].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 37:
					amsj[36].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[36].HasEvent())
						if ((amsj[36].GetPOVID() > -1 ? check_pov_duplicate(amsj[36].GetGuid(), amsj[36].GetPOVID(), (int)amsj[36].GetData(), 36) : check_button_duplicate(amsj[36].GetGuid(), amsj[36].GetButtonID(), (int)amsj[36].GetData(), 36)) == false)
						{
							amsj[36].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				// ctrlid 38 maps to amsj[37], the last entry with the minus-one offset; ctrlid 39
				// has no case.
				case 38:
					amsj[37].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[37].HasEvent())
						if ((amsj[37].GetPOVID() > -1 ? check_pov_duplicate(amsj[37].GetGuid(), amsj[37].GetPOVID(), (int)amsj[37].GetData(), 37) : check_button_duplicate(amsj[37].GetGuid(), amsj[37].GetButtonID(), (int)amsj[37].GetData(), 37)) == false)
						{
							amsj[37].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				// Offset minus 2: ctrlid 40 maps to amsj[38].
				case 40:
					amsj[38].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[38].HasEvent())
						if ((amsj[38].GetPOVID() > -1 ? check_pov_duplicate(amsj[38].GetGuid(), amsj[38].GetPOVID(), (int)amsj[38].GetData(), 38) : check_button_duplicate(amsj[38].GetGuid(), amsj[38].GetButtonID(), (int)amsj[38].GetData(), 38)) == false)
						{
							amsj[38].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				// ctrlid 41 maps to amsj[39]; ctrlid 42 has no case.
				case 41:
					amsj[39].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[39].HasEvent())
						if ((amsj[39].GetPOVID() > -1 ? check_pov_duplicate(amsj[39].GetGuid(), amsj[39].GetPOVID(), (int)amsj[39].GetData(), 39) : check_button_duplicate(amsj[39].GetGuid(), amsj[39].GetButtonID(), (int)amsj[39].GetData(), 39)) == false)
						{
							amsj[39].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				// Offset minus 3: ctrlid 43 maps to amsj[40] and 44 maps to amsj[41]; ctrlid 45
				// has no case.
				case 43:
					amsj[40].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[40].HasEvent())
						if ((amsj[40].GetPOVID() > -1 ? check_pov_duplicate(amsj[40].GetGuid(), amsj[40].GetPOVID(), (int)amsj[40].GetData(), 40) : check_button_duplicate(amsj[40].GetGuid(), amsj[40].GetButtonID(), (int)amsj[40].GetData(), 40)) == false)
						{
							amsj[40].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 44:
					amsj[41].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[41].HasEvent())
						if ((amsj[41].GetPOVID() > -1 ? check_pov_duplicate(amsj[41].GetGuid(), amsj[41].GetPOVID(), (int)amsj[41].GetData(), 41) : check_button_duplicate(amsj[41].GetGuid(), amsj[41].GetButtonID(), (int)amsj[41].GetData(), 41)) == false)
						{
							amsj[41].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				// Offset minus 4 for all remaining cases: ctrlid 46 maps to amsj[42].
				case 46:
					amsj[42].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[42].HasEvent())
						if ((amsj[42].GetPOVID() > -1 ? check_pov_duplicate(amsj[42].GetGuid(), amsj[42].GetPOVID(), (int)amsj[42].GetData(), 42) : check_button_duplicate(amsj[42].GetGuid(), amsj[42].GetButtonID(), (int)amsj[42].GetData(), 42)) == false)
						{
							amsj[42].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 47:
					amsj[43].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[43].HasEvent())
						if ((amsj[43].GetPOVID() > -1 ? check_pov_duplicate(amsj[43].GetGuid(), amsj[43].GetPOVID(), (int)amsj[43].GetData(), 43) : check_button_duplicate(amsj[43].GetGuid(), amsj[43].GetButtonID(), (int)amsj[43].GetData(), 43)) == false)
						{
							amsj[43].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 48:
					amsj[44].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[44].HasEvent())
						if ((amsj[44].GetPOVID() > -1 ? check_pov_duplicate(amsj[44].GetGuid(), amsj[44].GetPOVID(), (int)amsj[44].GetData(), 44) : check_button_duplicate(amsj[44].GetGuid(), amsj[44].GetButtonID(), (int)amsj[44].GetData(), 44)) == false)
						{
							amsj[44].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 49:
					amsj[45].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[45].HasEvent())
						if ((amsj[45].GetPOVID() > -1 ? check_pov_duplicate(amsj[45].GetGuid(), amsj[45].GetPOVID(), (int)amsj[45].GetData(), 45) : check_button_duplicate(amsj[45].GetGuid(), amsj[45].GetButtonID(), (int)amsj[45].GetData(), 45)) == false)
						{
							amsj[45].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				// ctrlid 50 maps to amsj[46], and the duplicate checks get 46 as well.
				case 50:
					amsj[46].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[46].HasEvent())
						if ((amsj[46].GetPOVID() > -1 ? check_pov_duplicate(amsj[46].GetGuid(), amsj[46].GetPOVID(), (int)amsj[46].GetData(), 46) : check_button_duplicate(amsj[46].GetGuid(), amsj[46].GetButtonID(), (int)amsj[46].GetData(), 46)) == false)
						{
							amsj[46].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 51:
					amsj[47].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[47].HasEvent())
						if ((amsj[47].GetPOVID() > -1 ? check_pov_duplicate(amsj[47].GetGuid(), amsj[47].GetPOVID(), (int)amsj[47].GetData(), 47) : check_button_duplicate(amsj[47].GetGuid(), amsj[47].GetButtonID(), (int)amsj[47].GetData(), 47)) == false)
						{
							amsj[47].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 52:
					amsj[48].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[48].HasEvent())
						if ((amsj[48].GetPOVID() > -1 ? check_pov_duplicate(amsj[48].GetGuid(), amsj[48].GetPOVID(), (int)amsj[48].GetData(), 48) : check_button_duplicate(amsj[48].GetGuid(), amsj[48].GetButtonID(), (int)amsj[48].GetData(), 48)) == false)
						{
							amsj[48].cmod = !cbctrl_mod.IsChecked.Value;
							// ctrlid 52 maps to amsj[48].
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 53:
					amsj[49].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[49].HasEvent())
						if ((amsj[49].GetPOVID() > -1 ? check_pov_duplicate(amsj[49].GetGuid(), amsj[49].GetPOVID(), (int)amsj[49].GetData(), 49) : check_button_duplicate(amsj[49].GetGuid(), amsj[49].GetButtonID(), (int)amsj[49].GetData(), 49)) == false)
						{
							amsj[49].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 54:
					amsj[50].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[50].HasEvent())
						if ((amsj[50].GetPOVID() > -1 ? check_pov_duplicate(amsj[50].GetGuid(), amsj[50].GetPOVID(), (int)amsj[50].GetData(), 50) : check_button_duplicate(amsj[50].GetGuid(), amsj[50].GetButtonID(), (int)amsj[50].GetData(), 50)) == false)
						{
							amsj[50].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 55:
					amsj[51].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[51].HasEvent())
						if ((amsj[51].GetPOVID() > -1 ? check_pov_duplicate(amsj[51].GetGuid(), amsj[51].GetPOVID(), (int)amsj[51].GetData(), 51) : check_button_duplicate(amsj[51].GetGuid(), amsj[51].GetButtonID(), (int)amsj[51].GetData(), 51)) == false)
						{
							amsj[51].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				case 56:
					amsj[52].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[52].HasEvent())
						if ((amsj[52].GetPOVID() > -1 ? check_pov_duplicate(amsj[52].GetGuid(), amsj[52].GetPOVID(), (int)amsj[52].GetData(), 52) : check_button_duplicate(amsj[52].GetGuid(), amsj[52].GetButtonID(), (int)amsj[52].GetData(), 52)) == false)
						{
							amsj[52].cmod = !cbctrl_mod.IsChecked.Value;
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
				// ctrlid 57 is the highest handled value and maps to amsj[53], the largest index
				// this handler reads or writes.
				case 57:
					amsj[53].cmod = cbctrl_mod.IsChecked.Value;
					if (amsj[53].HasEvent())
						if ((amsj[53].GetPOVID() > -1 ? check_pov_duplicate(amsj[53].GetGuid(), amsj[53].GetPOVID(), (int)amsj[53].GetData(), 53) : check_button_duplicate(amsj[53].GetGuid(), amsj[53].GetButtonID(), (int)amsj[53].GetData(), 53)) == false)
						{
							amsj[53].cmod = !cbctrl_mod.IsChecked.Value;
							// Same rollback as every other case: the flag is set from the current
							// box first, then the box is flipped, leaving both opposite to the
							// value the box held when the handler started.
							cbctrl_mod.IsChecked = !cbctrl_mod.IsChecked.Value;
						}
					break;
			}
		}
	}
}
