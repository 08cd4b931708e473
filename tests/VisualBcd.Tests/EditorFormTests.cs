using BcdConstants;
using Xunit;

namespace VisualBcd.Tests
{
    // The editors that Modify opens, through the members MainForm's Edit* methods call.
    public class EditorFormTests
    {
        [Fact]
        public void IntegerListKeepsItsNumbersInHexAndInDecimal()
        {
            IntegerListForm form = new IntegerListForm();
            form.SetValues("0x1A 0x2 0xFFFFFFFFFFFFFFFF ");

            Assert.True(form.IsHexadecimal());

            FormControls.Find<System.Windows.Forms.RadioButton>(form, "rbDecimal").Checked = true;

            Assert.False(form.IsHexadecimal());
            Assert.Equal("26 2 18446744073709551615 ", form.GetValues());

            FormControls.Find<System.Windows.Forms.RadioButton>(form, "rbHex").Checked = true;

            Assert.True(form.IsHexadecimal());
            Assert.Equal("0x1A 0x2 0xFFFFFFFFFFFFFFFF ", form.GetValues());
        }

        [Fact]
        public void IntegerListLeavesTextThatIsNotANumberAsItIs()
        {
            IntegerListForm form = new IntegerListForm();
            form.SetValues("0x1A zz ");

            FormControls.Find<System.Windows.Forms.RadioButton>(form, "rbDecimal").Checked = true;

            Assert.Equal("0x1A zz ", form.GetValues());
        }

        [Fact]
        public void EnumValueStartsAtTheValueAndGivesItBack()
        {
            Assert.Equal(3L, new EnumValueForm(typeof(BcdOSLoader_NxPolicy), 3).GetValue());
            Assert.Equal(2L, new EnumValueForm(typeof(BcdOSLoader_BootUxPolicy), 2).GetValue());
            // A value that is no member starts on the first member.
            Assert.Equal(0L, new EnumValueForm(typeof(BcdOSLoader_NxPolicy), 77).GetValue());
        }

        [Fact]
        public void PathListKeepsTheIdsInOrderAndAddsToTheEnd()
        {
            PathListForm form = new PathListForm("{B2721D73-1DB4-4C62-BF78-C548A880142D} {466f5a88-0af2-4f76-9038-095b170dc21c} ", "", true, false);
            form.AddId("{ntldr}");

            System.Windows.Forms.ListBox list = form.GetPathList();
            Assert.Equal(3, list.Items.Count);
            Assert.Equal("{b2721d73-1db4-4c62-bf78-c548a880142d}", ((PathListForm.PathListItem)list.Items[0]).GetLowerCaseText());
            Assert.Equal("{466f5a88-0af2-4f76-9038-095b170dc21c}", ((PathListForm.PathListItem)list.Items[1]).GetLowerCaseText());
            Assert.Equal("{ntldr}", ((PathListForm.PathListItem)list.Items[2]).GetLowerCaseText());
        }

        [Fact]
        public void PathListWithASinglePickKeepsOnlyTheLastId()
        {
            PathListForm form = new PathListForm("{a} ", "", false, false);
            form.AddId("{b}");
            form.AddId("{c}");

            System.Windows.Forms.ListBox list = form.GetPathList();
            Assert.Equal("{c}", ((PathListForm.PathListItem)Assert.Single(list.Items)).GetLowerCaseText());
        }

        [Fact]
        public void PathListForASingleObjectCannotCloseWithOKWhenEmpty()
        {
            PathListForm form = new PathListForm("{a} ", "", true, true);
            System.Windows.Forms.ListBox list = form.GetPathList();
            System.Windows.Forms.Button ok = (System.Windows.Forms.Button)form.AcceptButton;

            list.SelectedIndex = 0;
            FormControls.Click(FormControls.Find<System.Windows.Forms.Button>(form, "btnRemove"));

            // EditObject writes the first id after OK.
            Assert.Empty(list.Items);
            Assert.False(ok.Enabled);

            form.AddId("{b}");
            Assert.True(ok.Enabled);

            // A list of several may be left empty.
            PathListForm several = new PathListForm("", "", true, false);
            Assert.True(((System.Windows.Forms.Button)several.AcceptButton).Enabled);
        }
    }
}
