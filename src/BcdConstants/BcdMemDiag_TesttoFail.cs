using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("3A381FA1-DA54-4C10-8E16-4916379000A3")]
	public enum BcdMemDiag_TesttoFail {
		TestToFailNone = 0,
		TestToFailMatsPlus = 1,
		TestToFailInvc = 2,
		TestToFailSchckr = 3,
		TestToFailLrand = 4,
		TestToFailStride6 = 5,
		TestToFailChckr3 = 6,
		TestToFailWmatsPlus = 7,
		TestToFailWinvc = 8
	}
}
