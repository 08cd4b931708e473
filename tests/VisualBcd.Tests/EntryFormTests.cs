using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace VisualBcd.Tests
{
    // The menu and entry dialogs, read the way MainForm reads them, and the resources.
    public class EntryFormTests
    {
        [Theory]
        [InlineData(0, 0x10100002)] // Default Windows Boot Manager: CreateBootManager
        [InlineData(1, 0x10200003)] // Windows Boot Loader: CreateOsLoader
        [InlineData(2, 0x10400009)] // Earlier Version of Windows: CreateBootApplication
        [InlineData(3, 0x10200005)] // Windows Memory Diagnostics Tool: CreateMemoryDiagnostic
        [InlineData(4, 0x10200004)] // Windows Resume Application: refused with a message
        [InlineData(5, 0x10300006)] // Legacy OS Loader: CreateLegacyLoader
        [InlineData(6, 0x10400008)] // Real Mode Boot Sector: CreateBootSector
        public void EachPresetGivesTheTypeOfItsEntry(int index, int type)
        {
            PresetSelectionForm form = new PresetSelectionForm();
            FormControls.Find<ComboBox>(form, "comboBoxEntries").SelectedIndex = index;

            Assert.Equal(type, form.GetSelectedValue());
        }

        [Fact]
        public void NewObjectGivesNameAndTypeOfTheChoiceAndZeroForNone()
        {
            NewObjectForm form = new NewObjectForm();

            Assert.Equal(0, form.GetObjectType());

            ListBox list = FormControls.Find<ListBox>(form, "lbObjects");
            list.SelectedItem = "{dbgsettings}";

            Assert.Equal("{dbgsettings}", form.GetObjectName());
            Assert.Equal(0x20100000, form.GetObjectType());
            // MainForm looks the id up by the name.
            Assert.Equal("{4636856E-540F-4170-A130-A84776F4C654}", CodeTable.FindNameByCode(form.GetObjectName()));

            list.SelectedItem = "{bootloadersettings}";
            Assert.Equal(0x20200003, form.GetObjectType());
        }

        [Fact]
        public void WellKnownObjectsGoFromNameToIdAndBack()
        {
            // The creators open the boot manager by its id; RegisterNode names it back from the lower-cased id.
            string id = CodeTable.FindNameByCode("{bootmgr}");

            Assert.Equal("{9DEA862C-5CDD-4E70-ACC1-F32B344D4795}", id);
            Assert.Equal("{bootmgr}", CodeTable.FindCodeByName(id.ToLower()));
            Assert.True(CodeTable.ContainsName(id.ToLower()));
            Assert.False(CodeTable.ContainsName(System.Guid.NewGuid().ToString("B")));
        }

        [Fact]
        public void BootSequenceAddGivesIdEntryIndexAndKey()
        {
            BootSequenceDialog dialog = new BootSequenceDialog(null, "{a1} {b2} {c3} ", "", "", true);
            FormControls.Find<ComboBox>(dialog, "cbEntries").SelectedIndex = 2;
            FormControls.Find<NumericUpDown>(dialog, "nudId").Value = 3;
            FormControls.Find<ComboBox>(dialog, "cbKey").SelectedItem = "F11";

            // miBootSequence_Click adds or replaces on OK.
            Assert.Equal(DialogResult.OK, FormControls.Find<Button>(dialog, "btnAdd").DialogResult);
            Assert.Equal(3, dialog.GetSelectedId());
            Assert.Equal(2, dialog.GetSelectedDeviceIndex());
            Assert.Equal("0x85", dialog.GetSelectedDeviceKey());
        }

        [Fact]
        public void BootSequenceOffersF11AndF12OnlyWithExtendedInput()
        {
            Assert.Equal(10, FormControls.Find<ComboBox>(new BootSequenceDialog(null, "{a1} ", "", "", false), "cbKey").Items.Count);
            Assert.Equal(12, FormControls.Find<ComboBox>(new BootSequenceDialog(null, "{a1} ", "", "", true), "cbKey").Items.Count);
        }

        [Fact]
        public void BootSequenceRemoveGivesTheKeyOfTheChosenSequence()
        {
            BootSequenceDialog dialog = new BootSequenceDialog(null, "{a1} ", "0x54000001 {a1} |0x54000002 {b2} |", "0x1000044000001 0x54000001 ", false);

            Assert.Null(dialog.GetSelectedEntryName());

            FormControls.Find<ListBox>(dialog, "lbSequences").SelectedIndex = 1;

            // miBootSequence_Click removes on No.
            Assert.Equal(DialogResult.No, FormControls.Find<Button>(dialog, "btnRemove").DialogResult);
            Assert.Equal("0x54000002", dialog.GetSelectedEntryName());
        }

        [Fact]
        public void NoticeGivesTheFirstFocusToOK()
        {
            // Enter chooses the focused button; Program ends the process on anything but OK.
            using (FileViewerForm form = new FileViewerForm())
            {
                form.Show();
                Application.DoEvents();

                Assert.True(FormControls.Find<Button>(form, "btnOK").Focused);
            }
        }

        [Fact]
        public void ResourcesLoadAndMainFormHasNoIcon()
        {
            Bitmap image = Resources.GetImage();
            Assert.Equal(new Size(48, 48), image.Size);

            // MainForm's own resources are there, and hold no icon yet.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            ResourceSet set = resources.GetResourceSet(CultureInfo.InvariantCulture, true, false);
            Assert.NotNull(set);
            Assert.False(set.GetEnumerator().MoveNext());
        }
    }
}
