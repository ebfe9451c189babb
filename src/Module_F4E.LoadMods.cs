/*
 * Loads the stored modifier settings of one entry into the dialog's checkboxes and keeps a copy of
 * them. LoadMods first detaches the Checked handlers. It then fills either the plain or the _fs
 * checkbox set, depending on ctrlid. Next it copies amsj, amsk and, for axis controls, amsja into
 * the o-prefixed copies. Finally it reattaches the handlers.
 */
namespace F4E
{
    /// <summary>
    /// Interaction logic for Module_F4E.xaml
    /// </summary>
    public partial class Module_F4E
    {
        /// <summary>
        /// id indexes amsj, amsk and amsja, while the field ctrlid picks which checkbox set and
        /// which fields are shown.
        /// </summary>
        private void LoadMods(int id)
        {
            // Detaching first keeps the IsChecked assignments below, which raise Checked when they
            // set true, from running the Set handlers while values are only being displayed.
            cbctrl_mod.Checked -= this.SetCtrlMod;
            cbctrl_mod_fs.Checked -= this.SetCtrlMod;
            cbalt_mod.Checked -= this.SetAltMod;
            cbalt_mod_fs.Checked -= this.SetAltMod;
            cbshift_mod.Checked -= this.SetShiftMod;
            cbshift_mod_fs.Checked -= this.SetShiftMod;
            cbon_release.Checked -= this.SetOnRelease;
            cbon_release_fs.Checked -= this.SetOnRelease;
            cbmulti_button.Checked -= this.SetMultiButton;
            cbmulti_button_fs.Checked -= this.SetMultiButton;
            cbinvert_axis.Checked -= this.SetAxisInvert;
            cbinvert_axis_fs.Checked -= this.SetAxisInvert;
            cbtoggle.Checked -= this.SetToggle;

            // ctrlid 3 selects the _fs checkboxes, and any other value uses the plain set.
            if (ctrlid != 3)
            {
                switch (ctrlid)
                {
                    // Controls 39, 42 and 45 are handled as axes: only the invert flag from amsja
                    // is shown, and the button modifier boxes keep whatever they held before.
                    case 39:
                    case 42:
                    case 45:
                        cbinvert_axis.IsChecked = amsja[id].Reverse;
                        break;
                    default:
                        cbctrl_mod.IsChecked = amsj[id].cmod;
                        cbalt_mod.IsChecked = amsj[id].amod;
                        cbshift_mod.IsChecked = amsj[id].smod;
                        cbon_release.IsChecked = amsj[id].brmod;
                        cbmulti_button.IsChecked = amsj[id].multi_b;
                        // The toggle box shows the inverse of bmod, so bmod true leaves it
                        // unchecked and bmod false checks it.
                        cbtoggle.IsChecked = !amsj[id].bmod;
                        break;
                }
            }
            else
            {
                switch (ctrlid)
                {
                    case 39:
                    case 42:
                    case 45:
                        cbinvert_axis_fs.IsChecked = amsja[id].Reverse;
                        break;
                    default:
                        cbctrl_mod_fs.IsChecked = amsj[id].cmod;
                        cbalt_mod_fs.IsChecked = amsj[id].amod;
                        cbshift_mod_fs.IsChecked = amsj[id].smod;
                        cbon_release_fs.IsChecked = amsj[id].brmod;
                        cbmulti_button_fs.IsChecked = amsj[id].multi_b;
                        // cbtoggle has no _fs twin, so the same box is set in both branches.
                        cbtoggle.IsChecked = !amsj[id].bmod;
                        break;
                }
            }
            // Keeps copies of the loaded settings, and their slot in amsjkid, for Cancel to restore.
            // This runs for every control, axis or not.
            amsjkid = id;
            oamsj.CopyJ(amsj[id]);
            oamsk.CopyK(amsk[id]);
            // The axis copy is taken only for id 0, 1 or 2 and only for controls 39, 42 and 45;
            // otherwise oamsja keeps its earlier contents.
            if (id < 3)
            {
                switch (ctrlid)
                {
                    case 39:
                    case 42:
                    case 45:
                        oamsja.Copy(amsja[id]);
                        break;
                }
            }

            // Handlers are reattached in the same pairs, so later user clicks on either set reach
            // the same Set methods.
            cbctrl_mod.Checked += this.SetCtrlMod;
            cbctrl_mod_fs.Checked += this.SetCtrlMod;
            cbalt_mod.Checked += this.SetAltMod;
            cbalt_mod_fs.Checked += this.SetAltMod;
            cbshift_mod.Checked += this.SetShiftMod;
            cbshift_mod_fs.Checked += this.SetShiftMod;
            cbon_release.Checked += this.SetOnRelease;
            cbon_release_fs.Checked += this.SetOnRelease;
            cbmulti_button.Checked += this.SetMultiButton;
            cbmulti_button_fs.Checked += this.SetMultiButton;
            cbinvert_axis.Checked += this.SetAxisInvert;
            cbinvert_axis_fs.Checked += this.SetAxisInvert;
            cbtoggle.Checked += this.SetToggle;
        }
    }
}
