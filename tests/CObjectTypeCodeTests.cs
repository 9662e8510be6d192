/*
 * Checks that CSQLManager maps each object to a text code that depends on the module, that such a
 * code turns back into the object's numeric id, and that objects map to security object numbers.
 * The tests share no state and each calls the static methods directly, so their order does not
 * matter.
 */
using Wrench_Shared;
using Xunit;

namespace BelvaVia.Tests
{
    /// <summary>
    /// The object type codes that the banks put into their statements, and their ids
    /// </summary>
    public class CObjectTypeCodeTests
    {
        /// <summary>
        /// Each row fixes one module-specific code, so one object can give different codes:
        /// DOCUMENT gives "DOCUMENT" under WORK_PACKAGE but "1" under SECURITY. DRW under TOM is
        /// expected to give "TSK".
        /// </summary>
        [Theory]
        [InlineData(CEnumerator.Objects.DOCUMENT, CEnumerator.Modules.MINUTES_OF_MEETING, "DOCUMENT")]
        [InlineData(CEnumerator.Objects.DOCUMENT, CEnumerator.Modules.WORK_PACKAGE, "DOCUMENT")]
        [InlineData(CEnumerator.Objects.DOCUMENT, CEnumerator.Modules.SECURITY, "1")]
        [InlineData(CEnumerator.Objects.TASK, CEnumerator.Modules.MINUTES_OF_MEETING, "TASK")]
        [InlineData(CEnumerator.Objects.PART, CEnumerator.Modules.WORK_PACKAGE, "Part")]
        [InlineData(CEnumerator.Objects.CHANGE_PROPOSAL, CEnumerator.Modules.WORK_PACKAGE, "Change Proposal")]
        [InlineData(CEnumerator.Objects.CHANGE_NOTE, CEnumerator.Modules.MINUTES_OF_MEETING, "CN")]
        [InlineData(CEnumerator.Objects.PROJECT, CEnumerator.Modules.PROJECTS, "1")]
        [InlineData(CEnumerator.Objects.ProductStructure, CEnumerator.Modules.SECURITY, "4")]
        [InlineData(CEnumerator.Objects.DOC, CEnumerator.Modules.TOM, "DOC")]
        [InlineData(CEnumerator.Objects.DRW, CEnumerator.Modules.TOM, "TSK")]
        [InlineData(CEnumerator.Objects.BOM, CEnumerator.Modules.BOM, "BOM")]
        [InlineData(CEnumerator.Objects.Part, CEnumerator.Modules.BOM, "PRT")]
        [InlineData(CEnumerator.Objects.ChangeRequest, CEnumerator.Modules.Delegation, "DCR")]
        public void GetObjectTypeCode_GivesTheModulesCode(CEnumerator.Objects eObject, CEnumerator.Modules eModule, string sExpected)
        {
            Assert.Equal(sExpected, CSQLManager.GetObjectTypeCode(eObject, eModule));
        }

        [Fact]
        public void GetObjectTypeId_AgreesWithTheCodeAndRefusesAnUnknownCode()
        {
            // The round trip runs only under the TRANSMITTAL module. Each object here, None
            // included, must have a code in that module that GetObjectTypeId maps back to the
            // enum's own integer value.
            CEnumerator.Objects[] eObjects = { CEnumerator.Objects.DOCUMENT, CEnumerator.Objects.TASK, CEnumerator.Objects.PART, CEnumerator.Objects.CHANGE_PROPOSAL,
                CEnumerator.Objects.CHANGE_NOTE, CEnumerator.Objects.PROJECT, CEnumerator.Objects.WBS, CEnumerator.Objects.MASTERS, CEnumerator.Objects.ProductStructure,
                CEnumerator.Objects.MinutesOfMeeting, CEnumerator.Objects.Workflow, CEnumerator.Objects.Transmittal, CEnumerator.Objects.TimeSheet, CEnumerator.Objects.Reports,
                CEnumerator.Objects.CertificationBreakDownStructure, CEnumerator.Objects.Ideation, CEnumerator.Objects.Cost, CEnumerator.Objects.FactoryOrder,
                CEnumerator.Objects.PersonalFolder, CEnumerator.Objects.Enquiry, CEnumerator.Objects.TRANSACTION_QUEUE, CEnumerator.Objects.None };

            foreach (CEnumerator.Objects eObject in eObjects)
                Assert.Equal((int)eObject, CSQLManager.GetObjectTypeId(CSQLManager.GetObjectTypeCode(eObject, CEnumerator.Modules.TRANSMITTAL)));

            // A code that no object owns gives -1 rather than an exception.
            Assert.Equal(-1, CSQLManager.GetObjectTypeId("XYZ"));
        }

        /// <summary>
        /// USER has no security counterpart, so the expected value is -1. CHANGE_PROPOSAL maps to
        /// the differently named CHANGE_REQUEST.
        /// </summary>
        [Theory]
        [InlineData(CEnumerator.Objects.DOCUMENT, (int)CEnumerator.Objects_SEC.DOCUMENT)]
        [InlineData(CEnumerator.Objects.CHANGE_PROPOSAL, (int)CEnumerator.Objects_SEC.CHANGE_REQUEST)]
        [InlineData(CEnumerator.Objects.ProductStructure, (int)CEnumerator.Objects_SEC.PRODUCT_STRUCTURE)]
        [InlineData(CEnumerator.Objects.USER, -1)]
        public void GetSecurityObjectType_GivesTheSecurityObject(CEnumerator.Objects eObject, int iExpected)
        {
#pragma warning disable CS0612 // the back end still calls the obsolete mapping
            Assert.Equal(iExpected, CSQLManager.GetSecurityObjectType(eObject));
#pragma warning restore CS0612
        }
    }
}
