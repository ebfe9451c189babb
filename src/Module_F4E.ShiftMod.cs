/*
 * Copies the checked state of cbshift_mod, or of cbshift_mod_fs for one control, into the smod
 * flag of one amsj entry chosen by ctrlid. If that entry's binding fails a duplicate check, it
 * rolls the change back. The single handler SetShiftMod reads shared state that the rest of
 * Module_F4E must set before the checkbox event arrives: ctrlid, fscid and the amsj array. Each
 * active branch writes the flag first. It then calls check_button_duplicate or
 * check_pov_duplicate, depending on the entry's POV id. On a false result it restores both the
 * flag and the checkbox to their earlier state.
 */
using System.Windows;
using System.Windows.Controls;

namespace F4E {
	/// <summary>
	/// Interaction logic for Module_F4E.xaml
	/// </summary>
	public partial class Module_F4E : UserControl {
		/// <summary>
		/// Runs as a routed-event handler, and sender and e are never read. ctrlid maps to amsj
		/// indexes in runs: 1 and 2 go to 0 and 1, 3 goes to 2, 3 or 4 by fscid, 4 to 26 go to 5 to
		/// 27, 29 to 38 go to 28 to 37, 40 and 41 go to 38 and 39, 43 and 44 go to 40 and 41, and
		/// 46 to 57 go to 42 to 53. The values 27, 28, 39, 42 and 45, and any value outside 1 to
		/// 57, change nothing.
		/// </summary>
		private void SetShiftMod(object sender, RoutedEventArgs e) {
			// The (bool) casts on IsChecked unwrap a nullable bool, so the checkbox must hold true
			// or false. A null (indeterminate) state makes the first cast throw
			// InvalidOperationException before any flag is written.
			switch (this.ctrlid) {
				// ctrlid 1 edits amsj[0] through cbshift_mod. Every ordinary case below repeats
				// the same write, check and possible rollback. Cases differ only in the amsj index
				// and the matching last argument to the check.
				case 1:
				// The flag is written before the check runs, so the entry is already in its new
				// state when a check method is called. Only the else branch below undoes it.
				this.amsj[0].smod = (bool) this.cbshift_mod.IsChecked;
				// The method keeps the new flag and returns in two cases. The first is when the
				// entry has no event; short-circuiting then means neither check method is called.
				// The second is when the selected check returns true. A POV id of -1 or lower
				// selects the button check with GetButtonID, and 0 or above selects the POV check
				// with GetPOVID. The last argument, 0, is the amsj index being edited.
				if (!this.amsj[0].HasEvent() || ((this.amsj[0].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[0].GetGuid(), this.amsj[0].GetButtonID(), (int) amsj[0].GetData(), 0) : this.check_pov_duplicate(this.amsj[0].GetGuid(), this.amsj[0].GetPOVID(), (int) amsj[0].GetData(), 0))) {
					// Keeping the change needs no further work, since smod already holds the
					// checkbox value.
					return;
				} else {
					// This is the rollback. The flag becomes the opposite of the box, which is the
					// value it held before the assignment above. Example: the box was just
					// checked, so smod became true; the check returned false, so smod goes back to
					// false.
					this.amsj[0].smod = !(bool) this.cbshift_mod.IsChecked;
					// Negating IsChecked restores the box to match the restored flag. It toggles
					// the current value rather than writing a saved one, so it assumes the box has
					// not changed since the handler started.
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				// Both paths end in a return, so no case falls through to the next.
				return;
				// Same pattern as ctrlid 1, one slot up: amsj[1] is edited and 1 is passed as the
				// index argument.
				case 2:
				this.amsj[1].smod = (bool) this.cbshift_mod.IsChecked;
				// Trace: if amsj[1] has an event and GetPOVID() returns 2, check_pov_duplicate
				// receives POV id 2 and index 1. A true result keeps the flag and a false one
				// restores it.
				if (!this.amsj[1].HasEvent() || ((this.amsj[1].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[1].GetGuid(), this.amsj[1].GetButtonID(), (int) amsj[1].GetData(), 1) : this.check_pov_duplicate(this.amsj[1].GetGuid(), this.amsj[1].GetPOVID(), (int) amsj[1].GetData(), 1))) {
					return;
				} else {
					this.amsj[1].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 3 is the only case that reads cbshift_mod_fs instead of cbshift_mod. It
				// picks its entry by fscid: 1, 2 and 3 select amsj[2], amsj[3] and amsj[4]. Any
				// other fscid leaves both the flag and the checkbox unchanged.
				case 3:
				// The three fscid tests are separate ifs, not else-if. The code between them never
				// assigns fscid and they compare against distinct constants, so at most one body
				// runs for a given value.
				if (this.fscid == 1) {
					// cbshift_mod_fs is read here and in the rollback, so cbshift_mod stays
					// untouched for this control.
					this.amsj[2].smod = (bool) this.cbshift_mod_fs.IsChecked;
					// This condition is the inverse of the early-return form used elsewhere.
					// Rollback happens only when the entry has an event and the selected check
					// returns false, which is the same rule by De Morgan's law. With no event,
					// neither check runs.
					if (this.amsj[2].HasEvent() && ((this.amsj[2].GetPOVID() <= -1) ? !this.check_button_duplicate(this.amsj[2].GetGuid(), this.amsj[2].GetButtonID(), (int) amsj[2].GetData(), 2) : !this.check_pov_duplicate(this.amsj[2].GetGuid(), this.amsj[2].GetPOVID(), (int) amsj[2].GetData(), 2))) {
						// Restores the previous flag and flips cbshift_mod_fs back to match it.
						this.amsj[2].smod = !(bool) this.cbshift_mod_fs.IsChecked;
						this.cbshift_mod_fs.IsChecked = !(bool) this.cbshift_mod_fs.IsChecked;
					}
				}
				// fscid 2 edits amsj[3] and passes 3 as the index argument to whichever check
				// applies.
				if (this.fscid == 2) {
					this.amsj[3].smod = (bool) this.cbshift_mod_fs.IsChecked;
					// The same inverted condition as for fscid 1, applied to amsj[3].
					if (this.amsj[3].HasEvent() && ((this.amsj[3].GetPOVID() <= -1) ? !this.check_button_duplicate(this.amsj[3].GetGuid(), this.amsj[3].GetButtonID(), (int) amsj[3].GetData(), 3) : !this.check_pov_duplicate(this.amsj[3].GetGuid(), this.amsj[3].GetPOVID(), (int) amsj[3].GetData(), 3))) {
						this.amsj[3].smod = !(bool) this.cbshift_mod_fs.IsChecked;
						this.cbshift_mod_fs.IsChecked = !(bool) this.cbshift_mod_fs.IsChecked;
					}
				}
				// fscid 3 edits amsj[4], the last of the three slots that ctrlid 3 owns.
				if (this.fscid == 3) {
					this.amsj[4].smod = (bool) this.cbshift_mod_fs.IsChecked;
					// Here the early-return form is used again. Returning at this point is
					// equivalent to reaching the return after the block, because nothing follows
					// the fscid 3 test.
					if (!this.amsj[4].HasEvent() || ((this.amsj[4].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[4].GetGuid(), this.amsj[4].GetButtonID(), (int) amsj[4].GetData(), 4) : this.check_pov_duplicate(this.amsj[4].GetGuid(), this.amsj[4].GetPOVID(), (int) amsj[4].GetData(), 4))) {
						return;
					} else {
						this.amsj[4].smod = !(bool) this.cbshift_mod_fs.IsChecked;
						this.cbshift_mod_fs.IsChecked = !(bool) this.cbshift_mod_fs.IsChecked;
					}
				}
				// Reached after the fscid 1 or 2 branches, after a rollback for fscid 3, or when
				// fscid matches none of 1 to 3.
				return;
				// From here the index no longer equals ctrlid minus one. ctrlid 3 took three
				// slots, so ctrlid n maps to amsj[n + 1] up to ctrlid 26. For example, ctrlid 4
				// edits amsj[5] and passes 5.
				case 4:
				this.amsj[5].smod = (bool) this.cbshift_mod.IsChecked;
				// Example: ctrlid 4 with a checked box, an event, and GetPOVID() of -1 calls
				// check_button_duplicate with the entry's guid, button id, data and index 5. A
				// false result sets smod back to false and clears the box.
				if (!this.amsj[5].HasEvent() || ((this.amsj[5].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[5].GetGuid(), this.amsj[5].GetButtonID(), (int) amsj[5].GetData(), 5) : this.check_pov_duplicate(this.amsj[5].GetGuid(), this.amsj[5].GetPOVID(), (int) amsj[5].GetData(), 5))) {
					return;
				} else {
					this.amsj[5].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 5 edits amsj[6] and passes 6. In every active case the index argument
				// equals the slot being written, so the check is always told which entry changed.
				case 5:
				this.amsj[6].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[6].HasEvent() || ((this.amsj[6].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[6].GetGuid(), this.amsj[6].GetButtonID(), (int) amsj[6].GetData(), 6) : this.check_pov_duplicate(this.amsj[6].GetGuid(), this.amsj[6].GetPOVID(), (int) amsj[6].GetData(), 6))) {
					return;
				} else {
					this.amsj[6].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 6 edits amsj[7], still on the n + 1 offset.
				case 6:
				this.amsj[7].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[7].HasEvent() || ((this.amsj[7].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[7].GetGuid(), this.amsj[7].GetButtonID(), (int) amsj[7].GetData(), 7) : this.check_pov_duplicate(this.amsj[7].GetGuid(), this.amsj[7].GetPOVID(), (int) amsj[7].GetData(), 7))) {
					return;
				} else {
					this.amsj[7].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 7:
				this.amsj[8].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[8].HasEvent() || ((this.amsj[8].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[8].GetGuid(), this.amsj[8].GetButtonID(), (int) amsj[8].GetData(), 8) : this.check_pov_duplicate(this.amsj[8].GetGuid(), this.amsj[8].GetPOVID(), (int) amsj[8].GetData(), 8))) {
					return;
				} else {
					this.amsj[8].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 8:
				this.amsj[9].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[9].HasEvent() || ((this.amsj[9].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[9].GetGuid(), this.amsj[9].GetButtonID(), (int) amsj[9].GetData(), 9) : this.check_pov_duplicate(this.amsj[9].GetGuid(), this.amsj[9].GetPOVID(), (int) amsj[9].GetData(), 9))) {
					return;
				} else {
					this.amsj[9].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 9 edits amsj[10]. Note that the case label and the array index differ by
				// one in this run, which matters when adding or moving a case.
				case 9:
				this.amsj[10].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[10].HasEvent() || ((this.amsj[10].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[10].GetGuid(), this.amsj[10].GetButtonID(), (int) amsj[10].GetData(), 10) : this.check_pov_duplicate(this.amsj[10].GetGuid(), this.amsj[10].GetPOVID(), (int) amsj[10].GetData(), 10))) {
					return;
				} else {
					this.amsj[10].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 10:
				this.amsj[11].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[11].HasEvent() || ((this.amsj[11].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[11].GetGuid(), this.amsj[11].GetButtonID(), (int) amsj[11].GetData(), 11) : this.check_pov_duplicate(this.amsj[11].GetGuid(), this.amsj[11].GetPOVID(), (int) amsj[11].GetData(), 11))) {
					return;
				} else {
					this.amsj[11].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 11:
				this.amsj[12].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[12].HasEvent() || ((this.amsj[12].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[12].GetGuid(), this.amsj[12].GetButtonID(), (int) amsj[12].GetData(), 12) : this.check_pov_duplicate(this.amsj[12].GetGuid(), this.amsj[12].GetPOVID(), (int) amsj[12].GetData(), 12))) {
					return;
				} else {
					this.amsj[12].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 12:
				this.amsj[13].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[13].HasEvent() || ((this.amsj[13].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[13].GetGuid(), this.amsj[13].GetButtonID(), (int) amsj[13].GetData(), 13) : this.check_pov_duplicate(this.amsj[13].GetGuid(), this.amsj[13].GetPOVID(), (int) amsj[13].GetData(), 13))) {
					return;
				} else {
					this.amsj[13].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 13 edits amsj[14] and passes 14.
				case 13:
				this.amsj[14].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[14].HasEvent() || ((this.amsj[14].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[14].GetGuid(), this.amsj[14].GetButtonID(), (int) amsj[14].GetData(), 14) : this.check_pov_duplicate(this.amsj[14].GetGuid(), this.amsj[14].GetPOVID(), (int) amsj[14].GetData(), 14))) {
					return;
				} else {
					this.amsj[14].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 14:
				this.amsj[15].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[15].HasEvent() || ((this.amsj[15].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[15].GetGuid(), this.amsj[15].GetButtonID(), (int) amsj[15].GetData(), 15) : this.check_pov_duplicate(this.amsj[15].GetGuid(), this.amsj[15].GetPOVID(), (int) amsj[15].GetData(), 15))) {
					return;
				} else {
					this.amsj[15].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 15:
				this.amsj[16].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[16].HasEvent() || ((this.amsj[16].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[16].GetGuid(), this.amsj[16].GetButtonID(), (int) amsj[16].GetData(), 16) : this.check_pov_duplicate(this.amsj[16].GetGuid(), this.amsj[16].GetPOVID(), (int) amsj[16].GetData(), 16))) {
					return;
				} else {
					this.amsj[16].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 16:
				this.amsj[17].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[17].HasEvent() || ((this.amsj[17].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[17].GetGuid(), this.amsj[17].GetButtonID(), (int) amsj[17].GetData(), 17) : this.check_pov_duplicate(this.amsj[17].GetGuid(), this.amsj[17].GetPOVID(), (int) amsj[17].GetData(), 17))) {
					return;
				} else {
					this.amsj[17].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 17 edits amsj[18] and passes 18.
				case 17:
				this.amsj[18].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[18].HasEvent() || ((this.amsj[18].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[18].GetGuid(), this.amsj[18].GetButtonID(), (int) amsj[18].GetData(), 18) : this.check_pov_duplicate(this.amsj[18].GetGuid(), this.amsj[18].GetPOVID(), (int) amsj[18].GetData(), 18))) {
					return;
				} else {
					this.amsj[18].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 18:
				this.amsj[19].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[19].HasEvent() || ((this.amsj[19].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[19].GetGuid(), this.amsj[19].GetButtonID(), (int) amsj[19].GetData(), 19) : this.check_pov_duplicate(this.amsj[19].GetGuid(), this.amsj[19].GetPOVID(), (int) amsj[19].GetData(), 19))) {
					return;
				} else {
					this.amsj[19].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 19:
				this.amsj[20].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[20].HasEvent() || ((this.amsj[20].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[20].GetGuid(), this.amsj[20].GetButtonID(), (int) amsj[20].GetData(), 20) : this.check_pov_duplicate(this.amsj[20].GetGuid(), this.amsj[20].GetPOVID(), (int) amsj[20].GetData(), 20))) {
					return;
				} else {
					this.amsj[20].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 20:
				this.amsj[21].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[21].HasEvent() || ((this.amsj[21].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[21].GetGuid(), this.amsj[21].GetButtonID(), (int) amsj[21].GetData(), 21) : this.check_pov_duplicate(this.amsj[21].GetGuid(), this.amsj[21].GetPOVID(), (int) amsj[21].GetData(), 21))) {
					return;
				} else {
					this.amsj[21].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 21 edits amsj[22] and passes 22.
				case 21:
				this.amsj[22].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[22].HasEvent() || ((this.amsj[22].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[22].GetGuid(), this.amsj[22].GetButtonID(), (int) amsj[22].GetData(), 22) : this.check_pov_duplicate(this.amsj[22].GetGuid(), this.amsj[22].GetPOVID(), (int) amsj[22].GetData(), 22))) {
					return;
				} else {
					this.amsj[22].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 22:
				this.amsj[23].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[23].HasEvent() || ((this.amsj[23].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[23].GetGuid(), this.amsj[23].GetButtonID(), (int) amsj[23].GetData(), 23) : this.check_pov_duplicate(this.amsj[23].GetGuid(), this.amsj[23].GetPOVID(), (int) amsj[23].GetData(), 23))) {
					return;
				} else {
					this.amsj[23].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 23:
				this.amsj[24].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[24].HasEvent() || ((this.amsj[24].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[24].GetGuid(), this.amsj[24].GetButtonID(), (int) amsj[24].GetData(), 24) : this.check_pov_duplicate(this.amsj[24].GetGuid(), this.amsj[24].GetPOVID(), (int) amsj[24].GetData(), 24))) {
					return;
				} else {
					this.amsj[24].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 24 edits amsj[25] and passes 25.
				case 24:
				this.amsj[25].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[25].HasEvent() || ((this.amsj[25].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[25].GetGuid(), this.amsj[25].GetButtonID(), (int) amsj[25].GetData(), 25) : this.check_pov_duplicate(this.amsj[25].GetGuid(), this.amsj[25].GetPOVID(), (int) amsj[25].GetData(), 25))) {
					return;
				} else {
					this.amsj[25].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 25:
				this.amsj[26].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[26].HasEvent() || ((this.amsj[26].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[26].GetGuid(), this.amsj[26].GetButtonID(), (int) amsj[26].GetData(), 26) : this.check_pov_duplicate(this.amsj[26].GetGuid(), this.amsj[26].GetPOVID(), (int) amsj[26].GetData(), 26))) {
					return;
				} else {
					this.amsj[26].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// This is the last case of the n + 1 run: ctrlid 26 edits amsj[27].
				case 26:
				this.amsj[27].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[27].HasEvent() || ((this.amsj[27].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[27].GetGuid(), this.amsj[27].GetButtonID(), (int) amsj[27].GetData(), 27) : this.check_pov_duplicate(this.amsj[27].GetGuid(), this.amsj[27].GetPOVID(), (int) amsj[27].GetData(), 27))) {
					return;
				} else {
					this.amsj[27].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 27 and 28 return at once without touching smod or either checkbox. No
				// amsj slot is reserved for them, which shifts every later mapping down.
				case 27:
				return;
				// ctrlid 28 also does nothing, which makes the offset drop by two.
				case 28:
				return;
				// After the gap the mapping becomes n - 1: ctrlid 29 edits amsj[28], the slot
				// right after amsj[27] used by ctrlid 26.
				case 29:
				this.amsj[28].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[28].HasEvent() || ((this.amsj[28].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[28].GetGuid(), this.amsj[28].GetButtonID(), (int) amsj[28].GetData(), 28) : this.check_pov_duplicate(this.amsj[28].GetGuid(), this.amsj[28].GetPOVID(), (int) amsj[28].GetData(), 28))) {
					return;
				} else {
					this.amsj[28].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 30 edits amsj[29] and passes 29, on the n - 1 offset.
				case 30:
				this.amsj[29].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[29].HasEvent() || ((this.amsj[29].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[29].GetGuid(), this.amsj[29].GetButtonID(), (int) amsj[29].GetData(), 29) : this.check_pov_duplicate(this.amsj[29].GetGuid(), this.amsj[29].GetPOVID(), (int) amsj[29].GetData(), 29))) {
					return;
				} else {
					this.amsj[29].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 31:
				this.amsj[30].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[30].HasEvent() || ((this.amsj[30].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[30].GetGuid(), this.amsj[30].GetButtonID(), (int) amsj[30].GetData(), 30) : this.check_pov_duplicate(this.amsj[30].GetGuid(), this.amsj[30].GetPOVID(), (int) amsj[30].GetData(), 30))) {
					return;
				} else {
					this.amsj[30].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 32:
				this.amsj[31].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[31].HasEvent() || ((this.amsj[31].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[31].GetGuid(), this.amsj[31].GetButtonID(), (int) amsj[31].GetData(), 31) : this.check_pov_duplicate(this.amsj[31].GetGuid(), this.amsj[31].GetPOVID(), (int) amsj[31].GetData(), 31))) {
					return;
				} else {
					this.amsj[31].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 33:
				this.amsj[32].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[32].HasEvent() || ((this.amsj[32].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[32].GetGuid(), this.amsj[32].GetButtonID(), (int) amsj[32].GetData(), 32) : this.check_pov_duplicate(this.amsj[32].GetGuid(), this.amsj[32].GetPOVID(), (int) amsj[32].GetData(), 32))) {
					return;
				} else {
					this.amsj[32].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 34 edits amsj[33] and passes 33.
				case 34:
				this.amsj[33].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[33].HasEvent() || ((this.amsj[33].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[33].GetGuid(), this.amsj[33].GetButtonID(), (int) amsj[33].GetData(), 33) : this.check_pov_duplicate(this.amsj[33].GetGuid(), this.amsj[33].GetPOVID(), (int) amsj[33].GetData(), 33))) {
					return;
				} else {
					this.amsj[33].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 35:
				this.amsj[34].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[34].HasEvent() || ((this.amsj[34].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[34].GetGuid(), this.amsj[34].GetButtonID(), (int) amsj[34].GetData(), 34) : this.check_pov_duplicate(this.amsj[34].GetGuid(), this.amsj[34].GetPOVID(), (int) amsj[34].GetData(), 34))) {
					return;
				} else {
					this.amsj[34].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 36:
				this.amsj[35].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[35].HasEvent() || ((this.amsj[35].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[35].GetGuid(), this.amsj[35].GetButtonID(), (int) amsj[35].GetData(), 35) : this.check_pov_duplicate(this.amsj[35].GetGuid(), this.amsj[35].GetPOVID(), (int) amsj[35].GetData(), 35))) {
					return;
				} else {
					this.amsj[35].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 37:
				this.amsj[36].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[36].HasEvent() || ((this.amsj[36].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[36].GetGuid(), this.amsj[36].GetButtonID(), (int) amsj[36].GetData(), 36) : this.check_pov_duplicate(this.amsj[36].GetGuid(), this.amsj[36].GetPOVID(), (int) amsj[36].GetData(), 36))) {
					return;
				} else {
					this.amsj[36].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 38 edits amsj[37], the last case on the n - 1 offset.
				case 38:
				this.amsj[37].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[37].HasEvent() || ((this.amsj[37].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[37].GetGuid(), this.amsj[37].GetButtonID(), (int) amsj[37].GetData(), 37) : this.check_pov_duplicate(this.amsj[37].GetGuid(), this.amsj[37].GetPOVID(), (int) amsj[37].GetData(), 37))) {
					return;
				} else {
					this.amsj[37].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 39 is another no-op with no slot of its own, so the following cases move
				// to an n - 2 offset.
				case 39:
				return;
				// ctrlid 40 edits amsj[38], following the n - 2 offset.
				case 40:
				this.amsj[38].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[38].HasEvent() || ((this.amsj[38].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[38].GetGuid(), this.amsj[38].GetButtonID(), (int) amsj[38].GetData(), 38) : this.check_pov_duplicate(this.amsj[38].GetGuid(), this.amsj[38].GetPOVID(), (int) amsj[38].GetData(), 38))) {
					return;
				} else {
					this.amsj[38].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 41 edits amsj[39] and passes 39.
				case 41:
				this.amsj[39].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[39].HasEvent() || ((this.amsj[39].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[39].GetGuid(), this.amsj[39].GetButtonID(), (int) amsj[39].GetData(), 39) : this.check_pov_duplicate(this.amsj[39].GetGuid(), this.amsj[39].GetPOVID(), (int) amsj[39].GetData(), 39))) {
					return;
				} else {
					this.amsj[39].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 42 does nothing, and the offset becomes n - 3.
				case 42:
				return;
				// ctrlid 43 edits amsj[40], following the n - 3 offset.
				case 43:
				this.amsj[40].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[40].HasEvent() || ((this.amsj[40].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[40].GetGuid(), this.amsj[40].GetButtonID(), (int) amsj[40].GetData(), 40) : this.check_pov_duplicate(this.amsj[40].GetGuid(), this.amsj[40].GetPOVID(), (int) amsj[40].GetData(), 40))) {
					return;
				} else {
					this.amsj[40].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 44 edits amsj[41] and passes 41.
				case 44:
				this.amsj[41].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[41].HasEvent() || ((this.amsj[41].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[41].GetGuid(), this.amsj[41].GetButtonID(), (int) amsj[41].GetData(), 41) : this.check_pov_duplicate(this.amsj[41].GetGuid(), this.amsj[41].GetPOVID(), (int) amsj[41].GetData(), 41))) {
					return;
				} else {
					this.amsj[41].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 45 does nothing, and the offset becomes n - 4 for the rest of the switch.
				case 45:
				return;
				// ctrlid 46 edits amsj[42], following the n - 4 offset.
				case 46:
				this.amsj[42].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[42].HasEvent() || ((this.amsj[42].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[42].GetGuid(), this.amsj[42].GetButtonID(), (int) amsj[42].GetData(), 42) : this.check_pov_duplicate(this.amsj[42].GetGuid(), this.amsj[42].GetPOVID(), (int) amsj[42].GetData(), 42))) {
					return;
				} else {
					this.amsj[42].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 47:
				this.amsj[43].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[43].HasEvent() || ((this.amsj[43].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[43].GetGuid(), this.amsj[43].GetButtonID(), (int) amsj[43].GetData(), 43) : this.check_pov_duplicate(this.amsj[43].GetGuid(), this.amsj[43].GetPOVID(), (int) amsj[43].GetData(), 43))) {
					return;
				} else {
					this.amsj[43].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 48:
				this.amsj[44].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[44].HasEvent() || ((this.amsj[44].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[44].GetGuid(), this.amsj[44].GetButtonID(), (int) amsj[44].GetData(), 44) : this.check_pov_duplicate(this.amsj[44].GetGuid(), this.amsj[44].GetPOVID(), (int) amsj[44].GetData(), 44))) {
					return;
				} else {
					this.amsj[44].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 49:
				this.amsj[45].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[45].HasEvent() || ((this.amsj[45].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[45].GetGuid(), this.amsj[45].GetButtonID(), (int) amsj[45].GetData(), 45) : this.check_pov_duplicate(this.amsj[45].GetGuid(), this.amsj[45].GetPOVID(), (int) amsj[45].GetData(), 45))) {
					return;
				} else {
					this.amsj[45].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 50 edits amsj[46] and passes 46.
				case 50:
				this.amsj[46].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[46].HasEvent() || ((this.amsj[46].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[46].GetGuid(), this.amsj[46].GetButtonID(), (int) amsj[46].GetData(), 46) : this.check_pov_duplicate(this.amsj[46].GetGuid(), this.amsj[46].GetPOVID(), (int) amsj[46].GetData(), 46))) {
					return;
				} else {
					this.amsj[46].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 51:
				this.amsj[47].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[47].HasEvent() || ((this.amsj[47].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[47].GetGuid(), this.amsj[47].GetButtonID(), (int) amsj[47].GetData(), 47) : this.check_pov_duplicate(this.amsj[47].GetGuid(), this.amsj[47].GetPOVID(), (int) amsj[47].GetData(), 47))) {
					return;
				} else {
					this.amsj[47].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 52:
				this.amsj[48].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[48].HasEvent() || ((this.amsj[48].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[48].GetGuid(), this.amsj[48].GetButtonID(), (int) amsj[48].GetData(), 48) : this.check_pov_duplicate(this.amsj[48].GetGuid(), this.amsj[48].GetPOVID(), (int) amsj[48].GetData(), 48))) {
					return;
				} else {
					this.amsj[48].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 53:
				this.amsj[49].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[49].HasEvent() || ((this.amsj[49].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[49].GetGuid(), this.amsj[49].GetButtonID(), (int) amsj[49].GetData(), 49) : this.check_pov_duplicate(this.amsj[49].GetGuid(), this.amsj[49].GetPOVID(), (int) amsj[49].GetData(), 49))) {
					return;
				} else {
					this.amsj[49].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 54 edits amsj[50] and passes 50.
				case 54:
				this.amsj[50].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[50].HasEvent() || ((this.amsj[50].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[50].GetGuid(), this.amsj[50].GetButtonID(), (int) amsj[50].GetData(), 50) : this.check_pov_duplicate(this.amsj[50].GetGuid(), this.amsj[50].GetPOVID(), (int) amsj[50].GetData(), 50))) {
					return;
				} else {
					this.amsj[50].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				case 55:
				this.amsj[51].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[51].HasEvent() || ((this.amsj[51].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[51].GetGuid(), this.amsj[51].GetButtonID(), (int) amsj[51].GetData(), 51) : this.check_pov_duplicate(this.amsj[51].GetGuid(), this.amsj[51].GetPOVID(), (int) amsj[51].GetData(), 51))) {
					return;
				} else {
					this.amsj[51].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// ctrlid 56 edits amsj[52] and passes 52.
				case 56:
				this.amsj[52].smod = (bool) this.cbshift_mod.IsChecked;
				if (!this.amsj[52].HasEvent() || ((this.amsj[52].GetPOVID() <= -1) ? this.check_button_duplicate(this.amsj[52].GetGuid(), this.amsj[52].GetButtonID(), (int) amsj[52].GetData(), 52) : this.check_pov_duplicate(this.amsj[52].GetGuid(), this.amsj[52].GetPOVID(), (int) amsj[52].GetData(), 52))) {
					return;
				} else {
					this.amsj[52].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				return;
				// This is the last mapped value: ctrlid 57 edits amsj[53], the highest index the
				// method touches. amsj therefore needs at least 54 elements for this case to run
				// without an IndexOutOfRangeException.
				case 57:
				this.amsj[53].smod = (bool) this.cbshift_mod.IsChecked;
				// This uses the inverted condition form, like the fscid branches. Rollback happens
				// only when amsj[53] has an event and the selected check returns false; otherwise
				// the new flag stays.
				if (this.amsj[53].HasEvent() && ((this.amsj[53].GetPOVID() <= -1) ? !this.check_button_duplicate(this.amsj[53].GetGuid(), this.amsj[53].GetButtonID(), (int) amsj[53].GetData(), 53) : !this.check_pov_duplicate(this.amsj[53].GetGuid(), this.amsj[53].GetPOVID(), (int) amsj[53].GetData(), 53))) {
					// Restores the earlier flag and flips cbshift_mod back to match it.
					this.amsj[53].smod = !(bool) this.cbshift_mod.IsChecked;
					this.cbshift_mod.IsChecked = !(bool) this.cbshift_mod.IsChecked;
				}
				// This also ends the method when the event-and-failed-check condition does not
				// hold and the new flag is kept.
				return;
			}
		}
	}
}
