/*
 * Builds SQL Server query text for vendor registration and vendor prequalification data, picked by
 * a numeric index. Indexes below 1000 return SELECT statements, the 1001 to 1009 range returns
 * UPDATE templates and the 2001 to 2023 range returns DELETE statements. Most results still
 * contain composite-format placeholders such as {0} and {1}, which the caller must replace with
 * values or SQL fragments before running them. Some indexes return pieces meant to be placed
 * inside another index's text: 31 and 32 produce JOIN clauses for the query at index 30. Nothing
 * is cached or shared, so each call builds a new string.
 */
using Wrench_Shared;
using System;

namespace BelvaVia
{
    /// <summary>
    /// Static holder for the query catalogue; it has no fields, so calls can be made in any order
    /// and from any thread.
    /// </summary>
    static class CVendorManagement
    {
        /// <summary>
        /// Returns the statement text for iIndex, or string.Empty when the index matches no case,
        /// because the switch has no default branch. Callers should treat an empty result as "no
        /// statement" rather than pass it to the database.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // Starts empty so that an unmatched index, or an exception caught below, returns an
            // empty string and never null.
            string sSQL = string.Empty;

            // The catch below swallows any exception and leaves sSQL at whatever value it held at
            // that point, so this method never throws to its caller.
            try
            {
                switch (iIndex)
                {
                    case 1:
                        // Counts vendors in prequalification {0} whose email is NULL or blank,
                        // because ISNULL turns NULL into '' before the comparison.
                        sSQL = @"SELECT     COUNT(1) CNT FROM VENDOR_PREQUALIFICATION_DTL VPD INNER JOIN ORIGIN ON ORIGIN.ORIGIN_ID = VPD.VENDOR_ID
                                WHERE       ISNULL(ORIGIN.EMAIL,'') = '' AND VPD.PREQUALIFICATION_ID = {0}";
                        break;

                    case 2:
                        // Detail rows of one prequalification with the header's reference number.
                        // The INNER JOIN drops any detail row that has no matching header.
                        sSQL = @"SELECT		VPD.PREQUALIFICATION_DTL_ID,VPD.PREQUALIFICATION_ID,VPD.VENDOR_ID,VPD.STATUS
			                                ,VPD.LAST_EDITED_BY,VPD.LAST_EDITED_ON,VPD.SUBMITTED_ON,VPD.TEMPLATE_FILE_ID
			                                ,VPD.CONSOLIDATED_SCORE, VPH.PREQUALIFICATION_REF_NO  
                                FROM		VENDOR_PREQUALIFICATION_DTL VPD
                                INNER JOIN	VENDOR_PREQUALIFICATION_HDR VPH ON VPD.PREQUALIFICATION_ID = VPH.PREQUALIFICATION_ID
                                WHERE		VPD.PREQUALIFICATION_ID = {0}";
                        break;

                    case 3:
                        // Property definitions of template {0}; index 8 returns the same columns
                        // with PROPERTY_ aliases plus TEMPLATE_ID.
                        sSQL = @"SELECT 
			                                TEMPLATE_PROPERTY_ID,TEMPLATE_PROPERTY_NAME
                                            ,TEMPLATE_PROPERTY_DESC,TEMPLATE_PROPERTY_TYPE
                                            ,SL_NO,GROUP_NAME,DATA_TYPE,IS_MANDATORY,MAX_SCORE 
			                    FROM        TEMPLATE_PROPERTIES WHERE TEMPLATE_ID={0}";
                        break;

                    case 4:
                        // List-of-values entries for every property of template {0}; index 11 adds
                        // TEMPLATE_ID to the same rows.
                        sSQL = @"SELECT 
			                                TEMPLATE_PROPERTY_ID,
			                                LOV_ID,
                                            LOV_VALUE
			                    FROM        TEMPLATE_PROPERTY_LOV WHERE TEMPLATE_ID={0}";
                        break;

                    case 5:
                        // Looks up a registration by email and password. The placeholders here are
                        // not wrapped in quotes, so the caller must supply {0} and {1} already
                        // quoted as SQL string literals, unlike index 6, which supplies its own
                        // quotes.
                        sSQL = @"SELECT     VENDOR_REGISTRATION_ID,REG_EMAIL_ID,PASSWORD,ORGANISATION_NAME
                                            ,ADDRESS_1,ADDRESS_2,ADDRESS_3,LOCATION,CITY ,PHONE_1,PHONE_2
                                            ,EMAIL,COUNTRY,FAX,TEMPLATE_ID,STATUS ,CREATED_BY,CREATED_ON
                                            ,LAST_EDITED_BY,LAST_EDITED_ON,VENDOR_ID,FILE_ID
                                FROM        VENDOR_REGISTRATION
                                WHERE       REG_EMAIL_ID = {0} AND PASSWORD = {1}";
                        break;

                    case 6:
                        // Returns due date, template and status for one prequalification detail
                        // only when the vendor's email and password both match. {1} and {2} sit
                        // inside quotes here, so the caller passes bare text.
                        sSQL = @"SELECT		VPH.SUBMISSION_DUE_DATE,VPH.TEMPLATE_ID,VPD.STATUS  
                                FROM		ORIGIN VR 
                                INNER JOIN	VENDOR_PREQUALIFICATION_DTL VPD ON VR.ORIGIN_ID = VPD.VENDOR_ID
                                INNER JOIN	VENDOR_PREQUALIFICATION_HDR VPH ON VPD.PREQUALIFICATION_ID = VPH.PREQUALIFICATION_ID
                                WHERE		VPD.PREQUALIFICATION_DTL_ID = {0} AND VR.EMAIL = '{1}' AND VR.PASSWORD = '{2}'";
                        break;

                    case 7:
                        // Single detail row with header reference, due date, template and the
                        // vendor's name. The INNER JOINs drop the row if the header or vendor is
                        // missing.
                        sSQL = @"SELECT		VPH.PREQUALIFICATION_REF_NO ,VPD.TEMPLATE_FILE_ID
                                            ,VPH.SUBMISSION_DUE_DATE,VPH.TEMPLATE_ID,VPD.STATUS,VPD.PREQUALIFICATION_ID 
                                            ,VPD.VENDOR_ID, ORIGIN.ORIGIN_NAME VENDOR_NAME
                                FROM		VENDOR_PREQUALIFICATION_HDR VPH 
                                INNER JOIN	VENDOR_PREQUALIFICATION_DTL VPD ON VPD.PREQUALIFICATION_ID = VPH.PREQUALIFICATION_ID
                                INNER JOIN	ORIGIN ON ORIGIN.ORIGIN_ID = VPD.VENDOR_ID
                                WHERE		VPD.PREQUALIFICATION_DTL_ID = {0}";
                        break;

                    case 8:
                        sSQL = @"SELECT     TEMPLATE_ID,TEMPLATE_PROPERTY_ID PROPERTY_ID,TEMPLATE_PROPERTY_NAME PROPERTY_NAME
                                            ,TEMPLATE_PROPERTY_DESC PROPERTY_DESC,TEMPLATE_PROPERTY_TYPE PROPERTY_TYPE,SL_NO
                                            ,GROUP_NAME,DATA_TYPE,IS_MANDATORY,MAX_SCORE 
                                FROM        TEMPLATE_PROPERTIES WHERE TEMPLATE_ID = {0}";
                        break;
                    case 9:
                        // Master lists at indexes 9 and 10 take no placeholders and return every
                        // row, including rows flagged IS_OBSOLETE; any filtering is left to the
                        // caller.
                        sSQL = @"SELECT     SPECIALISATION_ID,SPECIALISATION_NAME,SPECIALISATION_DESC,CREATED_BY,CREATED_ON
                                            ,LAST_EDITED_BY, LAST_EDITED_ON, IS_OBSOLETE                                
                                FROM        SPECIALISATION_MASTER";
                        break;

                    case 10:
                        sSQL = @"SELECT     LOCATION_ID,LOCATION_NAME,LONGITUDE,LATITUDE,CREATED_BY,CREATED_ON,LAST_EDITED_BY
                                            ,LAST_EDITED_ON,IS_OBSOLETE
                                FROM        LOCATION_MASTER";
                        break;

                    case 11:
                        sSQL = @"SELECT     TEMPLATE_ID,TEMPLATE_PROPERTY_ID,LOV_ID,LOV_VALUE 
                                FROM        TEMPLATE_PROPERTY_LOV WHERE  TEMPLATE_ID = {0}";
                        break;

                    case 12:
                        // All notification-pool users with their login and display names. Index 28
                        // is the same query with an appended filter.
                        sSQL = @"SELECT     VRN.USER_ID,IS_ACTIVE, UM.LOGIN_NAME,UM.USER_NAME
                                FROM        VENDOR_REGISTRATION_NOTIFICATION_POOL VRN
                                INNER JOIN  USER_MSTR UM ON UM.USER_ID = VRN.USER_ID";
                        break;

                    case 13:
                        // The LEFT JOIN keeps registrations that have no register index row; for
                        // those, TEMPLATE_ID comes back NULL.
                        sSQL = @"SELECT VENDOR_REGISTRATION_ID,REG_EMAIL_ID,VR.VENDOR_REGISTER_INDEX_ID,ORGANISATION_NAME
                                   ,ADDRESS_1,ADDRESS_2,ADDRESS_3,CITY ,PHONE_1,PHONE_2
                                   ,EMAIL,COUNTRY,FAX,VRI.TEMPLATE_ID,STATUS ,CREATED_BY,CREATED_ON
                                   ,LAST_EDITED_BY,LAST_EDITED_ON,VENDOR_ID,FILE_ID
                                    FROM  VENDOR_REGISTRATION VR
		                            LEFT JOIN   VENDOR_REGISTER_INDEX VRI ON VRI.VENDOR_REGISTER_INDEX_ID =VR.VENDOR_REGISTER_INDEX_ID 
                                    WHERE  VR.VENDOR_REGISTRATION_ID = {0}";
                        break;

                    case 14:
                        // The CASE labels are built from EVendorStatus values at run time, so
                        // changing the enum changes the SQL. For example, if Created were 1, the
                        // text would read WHEN 1 THEN 'Created'. A status outside the four listed
                        // yields NULL in STATUS_DISPLAY. OBJECT_TYPE = 83 sits in the LEFT JOIN
                        // condition rather than in WHERE, so a registration with no guest row
                        // still returns, with PASSWORD NULL.
                        sSQL = @"SELECT
                                VENDOR_REGISTRATION_ID, REG_EMAIL_ID, GUA.PASSWORD,
                                ORGANISATION_NAME, ADDRESS_1,ADDRESS_2,
                                ADDRESS_3, CITY,PHONE_1,PHONE_2,EMAIL,COUNTRY,
                                FAX, VRI.TEMPLATE_ID, VR.STATUS,CASE VR.STATUS WHEN " + (int)EVendorStatus.Created + @" THEN 'Created' WHEN " + (int)EVendorStatus.Submited + @"  THEN 'Submited' WHEN " + (int)EVendorStatus.Rejected + @"  THEN 'Rejected'WHEN " + (int)EVendorStatus.Certified + @"  THEN 'Certified' END STATUS_DISPLAY,
                                VR.CREATED_BY,VR.CREATED_ON,VR.LAST_EDITED_BY,
                                VR.LAST_EDITED_ON,VR.VENDOR_ID,VR.FILE_ID,VR.REMARKS,VR.VENDOR_REGISTER_INDEX_ID 
                                FROM 
                                VENDOR_REGISTRATION VR
                                LEFT JOIN GUEST_USER_AUTHENTICATION GUA  ON GUA.OBJECT_ID = VR.VENDOR_REGISTRATION_ID AND GUA.OBJECT_TYPE = 83 
                                LEFT JOIN VENDOR_REGISTER_INDEX VRI ON VRI.VENDOR_REGISTER_INDEX_ID = VR.VENDOR_REGISTER_INDEX_ID
                                LEFT JOIN TEMPLATE_HEADER TH ON VRI.TEMPLATE_ID = TH.TEMPLATE_ID 
                                WHERE VR.VENDOR_REGISTRATION_ID = {0}";
                        break;

                    case 15:
                        // Attachments of one registration with file name and size. The INNER JOIN
                        // skips attachments whose FILE_ID has no FILE_INDEX row.
                        sSQL = @"SELECT VENDOR_REGISTRATION_ID,VRA.FILE_ID,ATTACHMENT_DESC,FI.ORIGINAL_F_NAME,FI.FILE_SIZE_KB,FI.FILE_SIZE_B 
                                FROM VENDOR_REGISTRATION_ATTACHMENT VRA
                                INNER JOIN FILE_INDEX FI ON FI.FILE_ID = VRA.FILE_ID
                                WHERE VRA.VENDOR_REGISTRATION_ID = {0}";
                        break;

                    case 16:
                        // Stored property values of one registration, joined to their template
                        // definitions for name, type, order and mandatory flag.
                        sSQL = @"SELECT 
                                VENDOR_REGISTRATION_ID,PROPERTY_ID,PROPERTY_VALUE,TP.TEMPLATE_PROPERTY_NAME,TP.TEMPLATE_PROPERTY_TYPE,TP.SL_NO,TP.DATA_TYPE,TP.IS_MANDATORY
                                FROM VENDOR_REGISTRATION_TEMPLATE_PROPERTIES VRTP
                                INNER JOIN TEMPLATE_PROPERTIES TP ON TP.TEMPLATE_PROPERTY_ID = VRTP.PROPERTY_ID
                                WHERE VRTP.VENDOR_REGISTRATION_ID = {0}";
                        break;

                    case 17:
                        // Selected list-of-values entries of one registration, with the property
                        // definition each belongs to.
                        sSQL = @"SELECT VRTPL.VENDOR_REGISTRATION_ID,VRTPL.PROPERTY_ID,VRTPL.LOV_ID,VRTPL.LOV_VALUE,TP.TEMPLATE_PROPERTY_NAME,
                                    TP.TEMPLATE_PROPERTY_TYPE,TP.SL_NO,TP.DATA_TYPE,TP.IS_MANDATORY
                                    FROM VENDOR_REGISTRATION_TEMPLATE_PROPERTY_LOV VRTPL
                                    INNER JOIN TEMPLATE_PROPERTIES TP ON TP.TEMPLATE_PROPERTY_ID = VRTPL.PROPERTY_ID
                                    WHERE VRTPL.VENDOR_REGISTRATION_ID = {0}";
                        break;

                    case 18:
                        // Extends index 14 with certification, rejection and submission fields
                        // plus the latest known login IP. The OUTER APPLY picks, per guest user,
                        // the newest GUEST_LOGIN_DETAILS row with a non-null IP ordered by
                        // LOGIN_ON descending; with no such row, IP_ADDRESS is NULL. WHERE 1= 1
                        // lets {0} be either empty or a chain of conditions each starting with
                        // AND.
                        sSQL = @"SELECT
                                VENDOR_REGISTRATION_ID, REG_EMAIL_ID, GUA.PASSWORD,
                                ORGANISATION_NAME, ADDRESS_1,ADDRESS_2,
                                ADDRESS_3, CITY,PHONE_1,PHONE_2,EMAIL,COUNTRY,ORGANISATION_NAME,
                                FAX, VRI.TEMPLATE_ID, VR.STATUS,VR.STATUS,CASE VR.STATUS WHEN " + (int)EVendorStatus.Created + @" THEN 'Created' WHEN " + (int)EVendorStatus.Submited + @"  THEN 'Submited' WHEN " + (int)EVendorStatus.Rejected + @"  THEN 'Rejected'WHEN " + (int)EVendorStatus.Certified + @"  THEN 'Certified' END STATUS_DISPLAY,
                                VR.CREATED_BY,VR.CREATED_ON,VR.LAST_EDITED_BY,
                                VR.LAST_EDITED_ON,VR.VENDOR_ID,VR.FILE_ID,VR.CERTIFIED_BY,VR.CERTIFIED_ON,VR.REJECTED_BY,VR.REJECTED_ON, D.IP_ADDRESS,VR.SUBMITTED_ON,VR.REMARKS,VR.VENDOR_REGISTER_INDEX_ID  
                                FROM 
                                VENDOR_REGISTRATION VR
                                LEFT JOIN GUEST_USER_AUTHENTICATION GUA  ON GUA.OBJECT_ID = VR.VENDOR_REGISTRATION_ID AND GUA.OBJECT_TYPE = 83 
                                LEFT JOIN VENDOR_REGISTER_INDEX VRI ON VRI.VENDOR_REGISTER_INDEX_ID = VR.VENDOR_REGISTER_INDEX_ID
                                LEFT JOIN TEMPLATE_HEADER TH ON VRI.TEMPLATE_ID = TH.TEMPLATE_ID
                                OUTER APPLY (SELECT TOP 1 GLD.IP_ADDRESS FROM GUEST_LOGIN_DETAILS GLD WHERE GLD.GUEST_USER_ID = GUA.GUEST_USER_ID AND GLD.IP_ADDRESS IS NOT NULL ORDER BY GLD.LOGIN_ON DESC) D
                                WHERE 1= 1 {0}";
                        break;

                    case 19:
                        // When the detail's TEMPLATE_FILE_ID is NULL or compares equal to '', the
                        // CASE falls back to the template header's FILE_ID. With no header row,
                        // the LEFT JOIN leaves that fallback NULL. {1} follows a complete
                        // condition, so it must be empty or begin with AND.
                        sSQL = @"SELECT		VPD.PREQUALIFICATION_DTL_ID,VPD.PREQUALIFICATION_ID,VPD.VENDOR_ID
			                                ,VPD.STATUS,VPD.LAST_EDITED_BY,VPD.LAST_EDITED_ON
			                                ,VPD.SUBMITTED_ON,CASE ISNULL(VPD.TEMPLATE_FILE_ID,'') WHEN '' THEN TH.FILE_ID ELSE VPD.TEMPLATE_FILE_ID END TEMPLATE_FILE_ID 
			                                ,VPD.CONSOLIDATED_SCORE,ORIGIN.ORIGIN_NAME,ORIGIN.ORIGIN_CODE,ORIGIN.ADDR1,ORIGIN.ADDR2,ORIGIN.ADDR3,ORIGIN.CITY
			                                ,ORIGIN.EMAIL, ORIGIN.PHONE,ORIGIN.MOBILE,VPH.SUBMISSION_DUE_DATE                                            
                                FROM		VENDOR_PREQUALIFICATION_DTL VPD 
                                INNER JOIN	VENDOR_PREQUALIFICATION_HDR VPH ON VPH.PREQUALIFICATION_ID = VPD.PREQUALIFICATION_ID
                                INNER JOIN	ORIGIN ON ORIGIN.ORIGIN_ID = VPD.VENDOR_ID
                                LEFT JOIN   TEMPLATE_HEADER TH ON TH.TEMPLATE_ID = VPH.TEMPLATE_ID
                                WHERE		VPD.PREQUALIFICATION_DTL_ID = {0} {1}";
                        break;

                    case 20:
                        // Indexes 20 to 22 fetch one detail's answered properties, selected list
                        // entries and attachments. Each ends in {1}, an optional extra condition
                        // that starts with AND.
                        sSQL = @"SELECT		VPP.PREQUALIFICATION_DTL_ID,VPP.PROPERTY_ID,VPP.PROPERTY_VALUE,VPP.SCORE
			                                ,TP.TEMPLATE_PROPERTY_NAME,TP.DATA_TYPE,TP.IS_MANDATORY,TP.TEMPLATE_ID 
                                FROM		VENDOR_PREQUALIFICATION_PROPERTY VPP 
                                INNER JOIN	TEMPLATE_PROPERTIES TP ON VPP.PROPERTY_ID = TP.TEMPLATE_PROPERTY_ID
                                WHERE		VPP.PREQUALIFICATION_DTL_ID = {0} {1}";
                        break;

                    case 21:
                        // Both PROPERTY_ID and PREQUALIFICATION_DTL_ID are matched, so list
                        // entries of the same property under another detail are not mixed in.
                        sSQL = @"SELECT		VPPL.PREQUALIFICATION_DTL_ID,VPPL.PROPERTY_ID,VPPL.LOV_ID,VPPL.LOV_VALUE
                                FROM		VENDOR_PREQUALIFICATION_PROPERTY VPP 
                                INNER JOIN  VENDOR_PREQUALIFICATION_PROPERTY_LOV VPPL ON VPP.PROPERTY_ID = VPPL.PROPERTY_ID AND VPP.PREQUALIFICATION_DTL_ID = VPPL.PREQUALIFICATION_DTL_ID
                                WHERE		VPP.PREQUALIFICATION_DTL_ID = {0} {1}";
                        break;

                    case 22:
                        sSQL = @"SELECT		VPA.PREQUALIFICATION_DTL_ID,VPA.FILE_ID,VPA.ATTACHMENT_DESC
			                                ,FI.ORIGINAL_F_NAME,FI.FILE_SIZE_KB,FI.FILE_SIZE_B
                                FROM		VENDOR_PREQUALIFICATION_ATTACHMENT VPA 
                                INNER JOIN  FILE_INDEX FI ON FI.FILE_ID = VPA.FILE_ID
                                WHERE		VPA.PREQUALIFICATION_DTL_ID = {0} {1}";
                        break;

                    case 23:
                        // The LEFT JOIN to detail rows adds no columns but can repeat a header
                        // once per detail row; DISTINCT collapses those repeats back to one row.
                        // Header status 1 to 4 maps to a label, and any other value gives NULL
                        // STATUS_STR.
                        sSQL = @"SELECT	   DISTINCT VPH.PREQUALIFICATION_ID,VPH.PREQUALIFICATION_REF_NO,VPH.PREQUALIFICATION_DESCR
                                           ,VPH.TEMPLATE_ID,TH.TEMPLATE_NAME,VPH.SUBMISSION_DUE_DATE,VPH.ORDER_ID,VPH.CREATED_BY,VPH.CREATED_ON
			                               ,VPH.LAST_EDITED_BY,VPH.LAST_EDITED_ON,VPH.STATUS,CASE VPH.STATUS WHEN 1 THEN 'Created' WHEN 2 THEN 'Published' 
                                            WHEN 3 THEN 'Processing' WHEN 4 THEN 'Processed' END STATUS_STR, VPH.PUBLISHED_ON
                                FROM		VENDOR_PREQUALIFICATION_HDR VPH
                                LEFT JOIN   TEMPLATE_HEADER TH ON TH.TEMPLATE_ID = VPH.TEMPLATE_ID
                                LEFT JOIN   VENDOR_PREQUALIFICATION_DTL VPD ON VPD.PREQUALIFICATION_ID = VPH.PREQUALIFICATION_ID
                                WHERE		VPH.PREQUALIFICATION_ID = {0} {1}";
                        break;

                    case 24:
                        // All detail rows of one prequalification with vendor contact data. The
                        // LEFT JOIN keeps a detail whose vendor row is missing, with NULL vendor
                        // fields. Status 1 to 6 maps to a label, and other values give NULL.
                        sSQL = @"SELECT     VPD.PREQUALIFICATION_DTL_ID,VPD.PREQUALIFICATION_ID,VPD.VENDOR_ID,O.ORIGIN_NAME VENDOR_NAME,O.ORIGIN_CODE VENDOR_CODE,VPD.STATUS
                                           ,VPD.LAST_EDITED_BY,VPD.LAST_EDITED_ON,VPD.SUBMITTED_ON,VPD.TEMPLATE_FILE_ID
		                                   ,VPD.CONSOLIDATED_SCORE
                                           ,CASE VPD.STATUS WHEN 1 THEN 'Created' WHEN 2 THEN 'Published' WHEN 3 THEN 'Work In Progress'
											WHEN 4 THEN 'Submitted' WHEN 5 THEN 'Qualified' WHEN 6 THEN 'Disqualified' END STATUS_STR
                                           ,O.ADDR1 VENDOR_ADDRESS1,O.ADDR2 VENDOR_ADDRESS2,O.ADDR3 VENDOR_ADDRESS3,O.PHONE VENDOR_PHONE,O.MOBILE VENDOR_MOBILE,O.EMAIL VENDOR_EMAIL,O.CITY VENDOR_CITY
                                FROM        VENDOR_PREQUALIFICATION_DTL VPD
                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = VPD.VENDOR_ID
                                WHERE       VPD.PREQUALIFICATION_ID = {0} {1}";
                        break;

                    case 25:
                        // Same header columns as index 23, but selected by ORDER_ID and without
                        // the detail join, so an order with several prequalifications returns one
                        // row each.
                        sSQL = @"SELECT		VPH.PREQUALIFICATION_ID,VPH.PREQUALIFICATION_REF_NO,VPH.PREQUALIFICATION_DESCR
                                           ,VPH.TEMPLATE_ID,TH.TEMPLATE_NAME,VPH.SUBMISSION_DUE_DATE,VPH.ORDER_ID,VPH.CREATED_BY,VPH.CREATED_ON
			                               ,VPH.LAST_EDITED_BY,VPH.LAST_EDITED_ON,VPH.STATUS,CASE VPH.STATUS WHEN 1 THEN 'Created' WHEN 2 THEN 'Published' 
                                            WHEN 3 THEN 'Processing'  WHEN 4 THEN 'Processed' END STATUS_STR, VPH.PUBLISHED_ON
                                FROM		VENDOR_PREQUALIFICATION_HDR VPH
                                LEFT JOIN   TEMPLATE_HEADER TH ON TH.TEMPLATE_ID = VPH.TEMPLATE_ID
                                WHERE		VPH.ORDER_ID = {0} {1}";
                        break;

                    case 26:
                        // Returns only selections for properties of type 6 or 7. The INNER JOIN to
                        // the LOV table drops such properties that have no selected entries.
                        sSQL = @"SELECT VRTP.PROPERTY_ID,VRTPL.LOV_ID,VRTPL.LOV_VALUE,TP.TEMPLATE_PROPERTY_TYPE PROPERTY_TYPE 
                                FROM        VENDOR_REGISTRATION_TEMPLATE_PROPERTIES VRTP
                                INNER JOIN  TEMPLATE_PROPERTIES TP ON TP.TEMPLATE_PROPERTY_ID = VRTP.PROPERTY_ID 
                                INNER JOIN  VENDOR_REGISTRATION_TEMPLATE_PROPERTY_LOV VRTPL ON VRTP.VENDOR_REGISTRATION_ID = VRTPL.VENDOR_REGISTRATION_ID AND VRTP.PROPERTY_ID = VRTPL.PROPERTY_ID
                                WHERE       VRTP.VENDOR_REGISTRATION_ID = {0} AND (TP.TEMPLATE_PROPERTY_TYPE = 7 OR TP.TEMPLATE_PROPERTY_TYPE = 6)";
                        break;

                    case 27:
                        // Plain header row without template name or status label.
                        sSQL = @"SELECT		VPH.PREQUALIFICATION_ID,VPH.PREQUALIFICATION_REF_NO,VPH.PREQUALIFICATION_DESCR
			                                ,VPH.TEMPLATE_ID,VPH.SUBMISSION_DUE_DATE,VPH.ORDER_ID, VPH.PUBLISHED_ON
			                                ,VPH.CREATED_BY,VPH.CREATED_ON,VPH.LAST_EDITED_BY,VPH.LAST_EDITED_ON,VPH.STATUS 
                                FROM		VENDOR_PREQUALIFICATION_HDR VPH 
                                WHERE		VPH.PREQUALIFICATION_ID = {0}";
                        break;

                    case 28:
                        // {0} follows WHERE 1=1, so it must be empty or a sequence of AND
                        // conditions.
                        sSQL = @"SELECT  VRN.USER_ID,IS_ACTIVE, UM.LOGIN_NAME,UM.USER_NAME
                                FROM VENDOR_REGISTRATION_NOTIFICATION_POOL VRN
                                INNER JOIN  USER_MSTR UM ON UM.USER_ID = VRN.USER_ID
                                 WHERE 1=1 {0}";
                        break;

                    case 29:
                        // Returns a row with EXTS = 1 only when detail {0} has a guest
                        // authentication row of type 84 whose AUTHENTICATION_ID equals {1}. No row
                        // means no match.
                        sSQL = @"SELECT		1 EXTS FROM VENDOR_PREQUALIFICATION_DTL VPD 
                                INNER JOIN	GUEST_USER_AUTHENTICATION  GUA ON GUA.OBJECT_ID = VPD.PREQUALIFICATION_DTL_ID AND GUA.OBJECT_TYPE = 84
                                WHERE		VPD.PREQUALIFICATION_DTL_ID = {0} AND GUA.AUTHENTICATION_ID = '{1}'";
                        break;

                    case 30:
                        // Vendor search. Both OUTER APPLY blocks join a vendor's linked names into
                        // one comma list: the FOR XML PATH('') query emits ",A,B", .value reads it
                        // back as nvarchar(max), and STUFF(...,1,1,'') removes the first comma to
                        // give "A,B". Lists longer than 1024 characters are cut to 1021 plus
                        // "...", so a 1500-character list comes back as exactly 1024 characters.
                        // {2} follows the LOCATION column, so extra columns must start with a
                        // comma. {3} and {0} sit before WHERE and take JOIN fragments such as
                        // those from indexes 31 and 32. {1} takes AND conditions. DISTINCT
                        // collapses the duplicate vendor rows those joins can produce.
                        sSQL = @"SELECT		DISTINCT ORIGIN.ORIGIN_ID, ORIGIN.ORIGIN_CODE,ORIGIN.ORIGIN_NAME,ORIGIN.ADDR1,ORIGIN.PHONE
                                           ,ORIGIN.MOBILE,ORIGIN.EMAIL,ORIGIN.CITY
                                 ,CASE WHEN LEN(TENDER_SPECIALISATION_NAME)>1024 THEN LEFT(TENDER_SPECIALISATION_NAME,1021)+'...'
											ELSE TENDER_SPECIALISATION_NAME
											END AS SPECIALISATION
											,CASE WHEN LEN(TENDER_LOCATION)>1024 THEN LEFT(TENDER_LOCATION,1021)+'...'
																ELSE TENDER_LOCATION
															END AS LOCATION {2}                               
                                FROM		ORIGIN
                                OUTER APPLY
								    (
									    SELECT  STUFF((SELECT ','+ SM.SPECIALISATION_NAME FROM ORIGIN_SPECIALISATION_LINK OSL1 
												      INNER  JOIN  
												      SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID=OSL1.SPECIALISATION_ID
									    WHERE ORIGIN.ORIGIN_ID=OSL1.ORIGIN_ID FOR XML PATH(''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'')AS TENDER_SPECIALISATION_NAME
								    )TS1
							    OUTER APPLY
								    (
									    SELECT  STUFF((SELECT ','+ LM.LOCATION_NAME FROM ORIGIN_LOCATION_LINK OLL1 
												      INNER  JOIN  
												      LOCATION_MASTER LM ON LM.LOCATION_ID=OLL1.LOCATION_ID
									    WHERE ORIGIN.ORIGIN_ID=OLL1.ORIGIN_ID FOR XML PATH(''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'')AS TENDER_LOCATION
								    )TL1
                                {3} {0} 
                                WHERE		ORIGIN.ORIGIN = 1 {1}";
                        break;

                    case 31:
                        // A fragment, not a full statement, for the {0} or {3} slot of index 30.
                        // It keeps only vendors linked to a specialisation that is a list value of
                        // a type-6 property in template {0}. The alias OSL and the TPL1/TP1 names
                        // differ from index 32's aliases, so both fragments can be used together
                        // in one query.
                        sSQL = @"INNER JOIN	ORIGIN_SPECIALISATION_LINK OSL ON OSL.ORIGIN_ID = ORIGIN.ORIGIN_ID
								INNER JOIN	TEMPLATE_PROPERTY_LOV TPL1 ON TPL1.LOV_ID = OSL.SPECIALISATION_ID 
								INNER JOIN	TEMPLATE_PROPERTIES TP1 ON TP1.TEMPLATE_ID = TPL1.TEMPLATE_ID AND TP1.TEMPLATE_PROPERTY_ID = TPL1.TEMPLATE_PROPERTY_ID AND TP1.TEMPLATE_PROPERTY_TYPE = 6
										AND	TP1.TEMPLATE_ID = {0}";
                        break;

                    case 32:
                        // A location counterpart to index 31, using type-7 properties and aliases
                        // OLL/TPL2/TP2 so it can be combined with index 31 in the same query.
                        sSQL = @"INNER JOIN	ORIGIN_LOCATION_LINK OLL ON OLL.ORIGIN_ID = ORIGIN.ORIGIN_ID
								INNER JOIN	TEMPLATE_PROPERTY_LOV TPL2 ON TPL2.LOV_ID = OLL.LOCATION_ID
								INNER JOIN	TEMPLATE_PROPERTIES TP2 ON TP2.TEMPLATE_ID = TPL2.TEMPLATE_ID AND TP2.TEMPLATE_PROPERTY_ID = TPL2.TEMPLATE_PROPERTY_ID AND TP2.TEMPLATE_PROPERTY_TYPE = 7
										AND	TP2.TEMPLATE_ID = {0}";
                        break;

                    case 33:
                        // Number of prequalification detail rows that reference vendor {0}, in any
                        // prequalification.
                        sSQL = @"SELECT COUNT(1) COUNT FROM VENDOR_PREQUALIFICATION_DTL VPD WHERE VPD.VENDOR_ID = {0}";
                        break;

                    case 34:
                        sSQL = "use 27 instead.";
                        break;

                    case 35:
                        // Both the prequalification id and the detail id must match; a detail id
                        // from another prequalification returns no row.
                        sSQL = @"SELECT		VPD.STATUS,ORIGIN.ORIGIN_NAME 
                                FROM		VENDOR_PREQUALIFICATION_DTL VPD 
                                INNER JOIN	ORIGIN ON ORIGIN.ORIGIN_ID = VPD.VENDOR_ID
                                WHERE		VPD.PREQUALIFICATION_ID = {0} AND VPD.PREQUALIFICATION_DTL_ID = {1}";
                        break;

                    case 36:
                        // Adds up all property scores of one detail, counting NULL scores as 0. If
                        // the detail has no property rows at all, SUM returns NULL rather than 0.
                        sSQL = @"SELECT     SUM(ISNULL(SCORE,0)) CONSOLIDATED_SCORE FROM VENDOR_PREQUALIFICATION_PROPERTY WHERE PREQUALIFICATION_DTL_ID = {0}";
                        break;

                    case 37:
                        // Per-property scores for every vendor in prequalification {0}, ordered by
                        // SL_NO. For type 10, a numeric value is treated as a FILE_ID and replaced
                        // by that file's original name, while PROPERTY_VALUE_INFO keeps the raw
                        // stored value; for other types PROPERTY_VALUE_INFO is NULL. For type 4,
                        // '0', '1' and '2' become 'No', 'Yes' and 'Unspecified'. {1} comes before
                        // ORDER BY, so it must be an AND condition and not its own ORDER BY.
                        sSQL = @"SELECT VPP.PREQUALIFICATION_DTL_ID,
                                            VPP.PROPERTY_ID,
                                            VPP.SCORE,
                                            TP.MAX_SCORE, 
                                            TP.TEMPLATE_PROPERTY_NAME,
                                            TP.TEMPLATE_PROPERTY_DESC,
                                            TP.TEMPLATE_PROPERTY_TYPE,
                                            VPD.VENDOR_ID, 
                                            ORIGIN.ORIGIN_NAME VENDOR_NAME,
                                            TP.GROUP_NAME,
                                            CASE WHEN ISNUMERIC(VPP.PROPERTY_VALUE) =1 AND  TP.TEMPLATE_PROPERTY_TYPE=10 
                                            THEN (SELECT FI.ORIGINAL_F_NAME FROM FILE_INDEX FI WHERE CAST(FI.FILE_ID AS NVARCHAR(60))=VPP.PROPERTY_VALUE)
                                            WHEN VPP.PROPERTY_VALUE = '0' AND  TP.TEMPLATE_PROPERTY_TYPE =4 
                                            THEN 'No'
                                            WHEN VPP.PROPERTY_VALUE = '1' AND  TP.TEMPLATE_PROPERTY_TYPE =4 
                                            THEN 'Yes'
                                            WHEN VPP.PROPERTY_VALUE = '2' AND  TP.TEMPLATE_PROPERTY_TYPE =4 
                                            THEN 'Unspecified'
                                            ELSE VPP.PROPERTY_VALUE
                                            END PROPERTY_VALUE,
                                            CASE WHEN TP.TEMPLATE_PROPERTY_TYPE=10 THEN
                                                PROPERTY_VALUE 
                                            END PROPERTY_VALUE_INFO
                                FROM		VENDOR_PREQUALIFICATION_PROPERTY VPP 
                                INNER JOIN	TEMPLATE_PROPERTIES TP ON TP.TEMPLATE_PROPERTY_ID = VPP.PROPERTY_ID
                                INNER JOIN	VENDOR_PREQUALIFICATION_DTL VPD ON VPD.PREQUALIFICATION_DTL_ID = VPP.PREQUALIFICATION_DTL_ID
                                INNER JOIN	ORIGIN ON ORIGIN.ORIGIN_ID = VPD.VENDOR_ID
                                WHERE		VPD.PREQUALIFICATION_ID = {0} {1} ORDER BY TP.SL_NO";
                        break;

                    case 38:
                        // Specialisations offered by the template of prequalification {0}, found
                        // through its type-6 property's list values. Because every join is LEFT, a
                        // template without such a property still returns one row, with NULL
                        // specialisation fields.
                        sSQL = @"SELECT     DISTINCT VPH.TEMPLATE_ID,SM.SPECIALISATION_ID,SM.SPECIALISATION_NAME,SM.SPECIALISATION_DESC 
										FROM        VENDOR_PREQUALIFICATION_HDR VPH
										LEFT JOIN   TEMPLATE_PROPERTIES TP ON TP.TEMPLATE_ID = VPH.TEMPLATE_ID AND TP.TEMPLATE_PROPERTY_TYPE = 6
										LEFT JOIN   TEMPLATE_PROPERTY_LOV TPL ON TPL.TEMPLATE_PROPERTY_ID = TP.TEMPLATE_PROPERTY_ID
										LEFT JOIN   SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = TPL.LOV_ID
                                LEFT JOIN   VENDOR_PREQUALIFICATION_DTL VPD ON VPD.PREQUALIFICATION_ID = VPH.PREQUALIFICATION_ID                               
										WHERE       VPH.PREQUALIFICATION_ID = {0}";
                        break;
                    case 39:
                        // Location counterpart of index 38, using type-7 properties. The unused
                        // detail join is absorbed by DISTINCT, in the same way as index 23.
                        sSQL = @"SELECT     DISTINCT VPH.TEMPLATE_ID,LM.LOCATION_ID,LM.LOCATION_NAME 
										FROM        VENDOR_PREQUALIFICATION_HDR VPH
										LEFT JOIN   TEMPLATE_PROPERTIES TP ON TP.TEMPLATE_ID = VPH.TEMPLATE_ID AND TP.TEMPLATE_PROPERTY_TYPE = 7
										LEFT JOIN   TEMPLATE_PROPERTY_LOV TPL ON TPL.TEMPLATE_PROPERTY_ID = TP.TEMPLATE_PROPERTY_ID
										LEFT JOIN   LOCATION_MASTER LM ON LM.LOCATION_ID = TPL.LOV_ID
                                LEFT JOIN   VENDOR_PREQUALIFICATION_DTL VPD ON VPD.PREQUALIFICATION_ID = VPH.PREQUALIFICATION_ID
										WHERE       VPH.PREQUALIFICATION_ID = {0}";
                        break;  
                    case 40:
                        // Like index 21 but covers every detail of prequalification {0} at once,
                        // by filtering on the detail's parent id.
                        sSQL = @"SELECT		VPPL.PREQUALIFICATION_DTL_ID,VPPL.PROPERTY_ID,VPPL.LOV_ID,VPPL.LOV_VALUE
                                FROM		VENDOR_PREQUALIFICATION_PROPERTY VPP 
                                INNER JOIN  VENDOR_PREQUALIFICATION_PROPERTY_LOV VPPL ON VPP.PROPERTY_ID = VPPL.PROPERTY_ID AND VPP.PREQUALIFICATION_DTL_ID = VPPL.PREQUALIFICATION_DTL_ID
										INNER JOIN  VENDOR_PREQUALIFICATION_DTL VPD ON VPD.PREQUALIFICATION_DTL_ID = VPPL.PREQUALIFICATION_DTL_ID
                                WHERE		VPD.PREQUALIFICATION_ID  = {0} {1}";
                        break;

                    case 41:
                        // Attachments of every detail under prequalification {0}, without file
                        // sizes.
                        sSQL = @"SELECT		VPA.PREQUALIFICATION_DTL_ID,VPA.FILE_ID,VPA.ATTACHMENT_DESC
			                                ,FI.ORIGINAL_F_NAME
                                FROM		VENDOR_PREQUALIFICATION_ATTACHMENT VPA 
                                INNER JOIN  FILE_INDEX FI ON FI.FILE_ID = VPA.FILE_ID
										INNER JOIN  VENDOR_PREQUALIFICATION_DTL VPD ON VPD.PREQUALIFICATION_DTL_ID = VPA.PREQUALIFICATION_DTL_ID
                                WHERE		VPD.PREQUALIFICATION_ID  = {0} {1}";
                        break;

                    case 42:
                        // File sizes of one registration's attachments.
                        sSQL = @"SELECT VRA.FILE_ID,VRA.VENDOR_REGISTRATION_ID,FI.FILE_SIZE_B FROM VENDOR_REGISTRATION_ATTACHMENT VRA
                                INNER JOIN FILE_INDEX FI ON FI.FILE_ID = VRA.FILE_ID 
                                WHERE VRA.VENDOR_REGISTRATION_ID = {0}";
                        break;
                    case 43:
                        // {0} is placed inside IN ( ), so it must be a comma-separated list of at
                        // least one id, such as "12,15,20". An empty value produces "IN ()", which
                        // SQL Server rejects.
                        sSQL = @"SELECT  COUNT(1) COUNT FROM VENDOR_PREQUALIFICATION_DTL 
                                 WHERE   VENDOR_ID IN ({0}) AND PREQUALIFICATION_ID = {1}";
                        break;
                    case 44:
                        // Same columns as index 24 except that address lines are reduced to one.
                        // The status filter is built at run time from
                        // EVendorPrequalificationStatus, so rows appear only once they are
                        // Submitted, Qualified or Disqualified.
                        sSQL = @"SELECT     VPD.PREQUALIFICATION_DTL_ID,VPD.PREQUALIFICATION_ID,VPD.VENDOR_ID,O.ORIGIN_NAME VENDOR_NAME,O.ORIGIN_CODE VENDOR_CODE,VPD.STATUS
                                           ,VPD.LAST_EDITED_BY,VPD.LAST_EDITED_ON,VPD.SUBMITTED_ON,VPD.TEMPLATE_FILE_ID
		                                   ,VPD.CONSOLIDATED_SCORE
                                           ,CASE VPD.STATUS WHEN 1 THEN 'Created' WHEN 2 THEN 'Published' WHEN 3 THEN 'Work In Progress'
											WHEN 4 THEN 'Submitted' WHEN 5 THEN 'Qualified' WHEN 6 THEN 'Disqualified' END STATUS_STR
                                           ,O.ADDR1 VENDOR_ADDRESS,O.PHONE VENDOR_PHONE,O.MOBILE VENDOR_MOBILE,O.EMAIL VENDOR_EMAIL,O.CITY VENDOR_CITY
                                FROM        VENDOR_PREQUALIFICATION_DTL VPD
                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = VPD.VENDOR_ID
                                WHERE       VPD.STATUS IN (" + (int)EVendorPrequalificationStatus.Submitted + "," + (int)EVendorPrequalificationStatus.Qualified + "," + (int)EVendorPrequalificationStatus.Disqualified + @") AND VPD.PREQUALIFICATION_ID = {0} {1}";
                        break;

                    case 45:
                        // File sizes of one detail's attachments.
                        sSQL = @"SELECT         VPA.FILE_ID,VPA.PREQUALIFICATION_DTL_ID,FI.FILE_SIZE_B 
                                FROM            VENDOR_PREQUALIFICATION_ATTACHMENT VPA
                                INNER JOIN      FILE_INDEX FI ON FI.FILE_ID = VPA.FILE_ID 
                                WHERE           VPA.PREQUALIFICATION_DTL_ID = {0}";
                        break;

                    case 46:
                        // Each concatenated piece ends in a space, so "{0} " and "AND" stay
                        // separate tokens after joining. Only details whose status equals the
                        // Submitted enum value are counted.
                        sSQL = "SELECT COUNT(1) CNT FROM VENDOR_PREQUALIFICATION_DTL VPD " +
                                "WHERE VPD.PREQUALIFICATION_ID ={0} " +
                                "AND   VPD.STATUS =" + (int)EVendorPrequalificationStatus.Submitted;
                        break;

                    case 47:
                        // Returns one comma-separated text of descriptions for mandatory
                        // properties that registration {0} has not answered. The LEFT JOIN plus IS
                        // NULL catches both properties with no stored row and rows whose value is
                        // NULL. When nothing is missing, the inner query is empty and the result
                        // is NULL.
                        sSQL = @"SELECT STUFF (
	                                    (
	                                    SELECT DISTINCT ',' +TP.TEMPLATE_PROPERTY_DESC 
		                                    FROM VENDOR_REGISTRATION VR 
                                            INNER JOIN VENDOR_REGISTER_INDEX VRI ON VRI.VENDOR_REGISTER_INDEX_ID = VR.VENDOR_REGISTER_INDEX_ID
		                                    INNER JOIN   TEMPLATE_PROPERTIES TP ON TP.TEMPLATE_ID=VRI.TEMPLATE_ID 
		                                    LEFT  JOIN   VENDOR_REGISTRATION_TEMPLATE_PROPERTIES VRTP ON VRTP.VENDOR_REGISTRATION_ID=VR.VENDOR_REGISTRATION_ID 
		                                    AND VRTP.PROPERTY_ID=TP.TEMPLATE_PROPERTY_ID
		                                    WHERE VR.VENDOR_REGISTRATION_ID={0} AND TP.IS_MANDATORY=1 AND VRTP.PROPERTY_VALUE IS NULL
		                                    FOR XML PATH(''), root('sWrench'), type).value('/sWrench[1]', 'nvarchar(max)'
	                                    ),1,1,'') AS TEMPLATE_PROPERTY_DESC";
                        break;

                    case 48:
                        // Prequalification counterpart of index 47 for detail {0}, built with the
                        // same join, missing-value test and STUFF trimming.
                        sSQL = @"SELECT STUFF (
	                                    (
	                                     SELECT DISTINCT ',' +TP.TEMPLATE_PROPERTY_DESC 
                                         FROM VENDOR_PREQUALIFICATION_HDR VPH 
										         INNER JOIN VENDOR_PREQUALIFICATION_DTL VPD ON VPH.PREQUALIFICATION_ID=VPD.PREQUALIFICATION_ID
										         INNER JOIN TEMPLATE_PROPERTIES TP ON TP.TEMPLATE_ID=VPH.TEMPLATE_ID
                                         LEFT  JOIN VENDOR_PREQUALIFICATION_PROPERTY VPTP ON VPTP.PREQUALIFICATION_DTL_ID=VPD.PREQUALIFICATION_DTL_ID AND VPTP.PROPERTY_ID=TP.TEMPLATE_PROPERTY_ID 
                                         WHERE VPD.PREQUALIFICATION_DTL_ID={0} AND TP.IS_MANDATORY=1 AND VPTP.PROPERTY_VALUE IS NULL
                                         FOR XML PATH(''), root('sWrench'), type).value('/sWrench[1]', 'nvarchar(max)'
	                                   ),1,1,'') AS TEMPLATE_PROPERTY_DESC";
                        break;

                    case 49:
                        // Counts mandatory properties of registration {0} that are still
                        // unanswered: a NULL value, or a type-4 value of '2' (the value index 37
                        // labels 'Unspecified'). Unlike index 47, the INNER JOIN only sees
                        // properties that already have a stored row. The second literal starts
                        // with a space so that "NULL" and "OR" stay apart.
                        sSQL = @"SELECT COUNT(1) CNT
		                                    FROM VENDOR_REGISTRATION VR 
                                            INNER JOIN VENDOR_REGISTER_INDEX VRI ON VRI.VENDOR_REGISTER_INDEX_ID = VR.VENDOR_REGISTER_INDEX_ID
		                                    INNER JOIN   TEMPLATE_PROPERTIES TP ON TP.TEMPLATE_ID=VRI.TEMPLATE_ID 
		                                    INNER JOIN   VENDOR_REGISTRATION_TEMPLATE_PROPERTIES VRTP ON VRTP.VENDOR_REGISTRATION_ID=VR.VENDOR_REGISTRATION_ID 
		                                    AND VRTP.PROPERTY_ID=TP.TEMPLATE_PROPERTY_ID
		                                    WHERE VR.VENDOR_REGISTRATION_ID={0} AND TP.IS_MANDATORY=1 AND (VRTP.PROPERTY_VALUE IS NULL " +
                                  @" OR( TP.TEMPLATE_PROPERTY_TYPE=4 AND  VRTP.PROPERTY_VALUE='2'))";
                        break;

                    case 50:
                        // Prequalification counterpart of index 49 for detail {0}, with the same
                        // NULL or type-4 '2' test.
                        sSQL = @"SELECT COUNT(1) CNT 
                                         FROM VENDOR_PREQUALIFICATION_HDR VPH 
										         INNER JOIN VENDOR_PREQUALIFICATION_DTL VPD ON VPH.PREQUALIFICATION_ID=VPD.PREQUALIFICATION_ID
										         INNER JOIN TEMPLATE_PROPERTIES TP ON TP.TEMPLATE_ID=VPH.TEMPLATE_ID
                                         INNER JOIN VENDOR_PREQUALIFICATION_PROPERTY VPTP ON VPTP.PREQUALIFICATION_DTL_ID=VPD.PREQUALIFICATION_DTL_ID AND VPTP.PROPERTY_ID=TP.TEMPLATE_PROPERTY_ID 
                                         WHERE VPD.PREQUALIFICATION_DTL_ID={0} AND TP.IS_MANDATORY=1 AND  (VPTP.PROPERTY_VALUE IS NULL " +
                                  @" OR( TP.TEMPLATE_PROPERTY_TYPE=4 AND  VPTP.PROPERTY_VALUE='2')) ";
                        break;

                    case 51:
                        // Any matching row means a mandatory property has a NULL or empty value,
                        // because ISNULL maps NULL to '' before the comparison.
                        sSQL = @"SELECT VRTP.VENDOR_REGISTRATION_ID FROM VENDOR_REGISTRATION_TEMPLATE_PROPERTIES VRTP
                                    INNER JOIN VENDOR_REGISTRATION VR ON VR.VENDOR_REGISTRATION_ID = VRTP.VENDOR_REGISTRATION_ID
                                    INNER JOIN VENDOR_REGISTER_INDEX VRI ON VRI.VENDOR_REGISTER_INDEX_ID = VR.VENDOR_REGISTER_INDEX_ID
                                    INNER JOIN TEMPLATE_PROPERTIES TP ON TP.TEMPLATE_ID = VRI.TEMPLATE_ID
                                    WHERE VRTP.VENDOR_REGISTRATION_ID = {0} AND TP.IS_MANDATORY = 1 AND ISNULL(VRTP.PROPERTY_VALUE,'') = '' ";
                        break;

                    case 52:
                        // Ids of every prequalification header attached to order {0}; index 53
                        // returns the same text.
                        sSQL = @"SELECT PREQUALIFICATION_ID FROM VENDOR_PREQUALIFICATION_HDR WHERE ORDER_ID = {0}";
                        break;

                    case 53:
                        sSQL = @"SELECT PREQUALIFICATION_ID FROM VENDOR_PREQUALIFICATION_HDR WHERE ORDER_ID = {0}";
                        break;

                    case 54:
                        // The INNER JOIN means an index whose template has no header row returns
                        // nothing.
                        sSQL = @"SELECT VRI.VENDOR_REGISTER_INDEX_ID,VRI.TEMPLATE_ID,TH.FILE_ID FROM VENDOR_REGISTER_INDEX VRI
                                INNER JOIN TEMPLATE_HEADER TH ON TH.TEMPLATE_ID = VRI.TEMPLATE_ID 
                                WHERE VRI.VENDOR_REGISTER_INDEX_ID = {0} ";
                        break;

                    case 55:
                        // The LEFT JOIN still returns the prequalification when its template
                        // header is missing, with FILE_ID NULL.
                        sSQL = @"SELECT     VPH.PREQUALIFICATION_ID ,TH.FILE_ID
                                FROM        VENDOR_PREQUALIFICATION_HDR VPH 
                                LEFT JOIN   TEMPLATE_HEADER TH ON TH.TEMPLATE_ID =VPH.TEMPLATE_ID
                                WHERE       VPH.PREQUALIFICATION_ID= {0} ";
                        break;

                    #region Updation

                    case 1001:
                        // For all UPDATE templates, {0} is the SET list (for example COL1 = value,
                        // COL2 = value) and the later placeholders are the key values. An empty
                        // {0} leaves "SET  WHERE", which is not valid SQL.
                        sSQL = "UPDATE VENDOR_PREQUALIFICATION_HDR SET {0} WHERE PREQUALIFICATION_ID = {1}";
                        break;
                    case 1002:
                        sSQL = "UPDATE VENDOR_PREQUALIFICATION_DTL SET {0} WHERE PREQUALIFICATION_DTL_ID = {1}";
                        break;

                    case 1003:
                        sSQL = "UPDATE VENDOR_REGISTRATION SET {0} WHERE VENDOR_REGISTRATION_ID = {1}";
                        break;

                    case 1004:
                        sSQL = "";
                        break;

                    case 1005:
                        sSQL = "UPDATE TEMPLATE_HEADER SET {0} WHERE TEMPLATE_ID={1}";
                        break;

                    case 1006:
                        // Both the template id and the property id are required, so only one
                        // property row of the template is changed.
                        sSQL = "UPDATE TEMPLATE_PROPERTIES SET {0} WHERE TEMPLATE_ID={1} AND TEMPLATE_PROPERTY_ID={2}";
                        break;

                    case 1007:
                        // Indexes 1007 to 1009 key on a parent id plus a property or file id, so
                        // they change a single child row.
                        sSQL = "UPDATE VENDOR_PREQUALIFICATION_PROPERTY SET {0} WHERE PREQUALIFICATION_DTL_ID = {1} AND PROPERTY_ID = {2}";
                        break;

                    case 1008:
                        sSQL = "UPDATE VENDOR_PREQUALIFICATION_ATTACHMENT SET {0} WHERE PREQUALIFICATION_DTL_ID = {1} AND FILE_ID = {2}";
                        break;

                    case 1009:
                        sSQL = "UPDATE VENDOR_REGISTRATION_ATTACHMENT SET {0} WHERE VENDOR_REGISTRATION_ID = {1} AND FILE_ID = {2}";
                        break;
                    #endregion

                    #region Deletion

                    case 2001:
                        // Removes one attachment link of a registration; index 2018 removes all of
                        // them.
                        sSQL = "DELETE FROM VENDOR_REGISTRATION_ATTACHMENT WHERE VENDOR_REGISTRATION_ID = {0} AND FILE_ID = {1}";
                        break;

                    case 2002:
                        // Indexes 2002 and 2003 clear every stored property value and list
                        // selection of one registration, for example before the full set is
                        // written again.
                        sSQL = "DELETE FROM VENDOR_REGISTRATION_TEMPLATE_PROPERTIES WHERE VENDOR_REGISTRATION_ID = {0}";
                        break;

                    case 2003:
                        sSQL = "DELETE FROM VENDOR_REGISTRATION_TEMPLATE_PROPERTY_LOV WHERE VENDOR_REGISTRATION_ID = {0}";
                        break;

                    case 2004:
                        // Removes the list values of a single template property.
                        sSQL = "DELETE FROM TEMPLATE_PROPERTY_LOV WHERE TEMPLATE_ID = {0} AND TEMPLATE_PROPERTY_ID={1}";
                        break;

                    case 2005:
                        // Indexes 2005 and 2006 clear one detail's list selections and property
                        // values by direct key, with no dependency on the detail row.
                        sSQL = "DELETE FROM VENDOR_PREQUALIFICATION_PROPERTY_LOV WHERE PREQUALIFICATION_DTL_ID = {0}";
                        break;

                    case 2006:
                        sSQL = "DELETE FROM VENDOR_PREQUALIFICATION_PROPERTY WHERE PREQUALIFICATION_DTL_ID = {0}";
                        break;

                    case 2007:
                        sSQL = "DELETE FROM VENDOR_PREQUALIFICATION_ATTACHMENT WHERE PREQUALIFICATION_DTL_ID = {0} AND FILE_ID = {1}";
                        break;

                    case 2008:
                        // Index 2008 deletes one detail row and index 2009 deletes every detail of
                        // a prequalification. Run them after the EXISTS-based deletes at 2012 to
                        // 2017, which find their rows through these detail rows and would match
                        // nothing once they are gone.
                        sSQL = "DELETE FROM VENDOR_PREQUALIFICATION_DTL WHERE PREQUALIFICATION_DTL_ID = {0} ";
                        break;
                    case 2009:
                        sSQL = "DELETE FROM VENDOR_PREQUALIFICATION_DTL WHERE PREQUALIFICATION_ID = {0}";
                        break;

                    case 2010:
                        // Deleting the header should come after its detail rows and their children
                        // have been removed through the indexes above.
                        sSQL = "DELETE FROM VENDOR_PREQUALIFICATION_HDR WHERE PREQUALIFICATION_ID = {0}";
                        break;

                    case 2011:
                        // Takes one user out of the notification pool read by indexes 12 and 28.
                        sSQL = "DELETE FROM VENDOR_REGISTRATION_NOTIFICATION_POOL WHERE USER_ID = {0}";
                        break;

                    case 2012:
                        // Deletes property rows of every detail under prequalification {0}. The
                        // EXISTS subquery matches through VENDOR_PREQUALIFICATION_DTL, so it has
                        // to run while those detail rows still exist.
                        sSQL = @"DELETE VPP FROM VENDOR_PREQUALIFICATION_PROPERTY VPP WHERE EXISTS  (
                                 SELECT PREQUALIFICATION_DTL_ID FROM VENDOR_PREQUALIFICATION_DTL VPD WHERE
                                 VPD.PREQUALIFICATION_ID = {0} AND VPD.PREQUALIFICATION_DTL_ID=VPP.PREQUALIFICATION_DTL_ID)";
                        break;

                    case 2013:
                        // Single-detail form of index 2012. Like 2005/2006 it affects one detail,
                        // but only while that detail row is present.
                        sSQL = @"DELETE VPP FROM VENDOR_PREQUALIFICATION_PROPERTY VPP WHERE EXISTS  (
                                 SELECT PREQUALIFICATION_DTL_ID FROM VENDOR_PREQUALIFICATION_DTL VPD WHERE
                                 VPD.PREQUALIFICATION_DTL_ID = {0} AND VPD.PREQUALIFICATION_DTL_ID=VPP.PREQUALIFICATION_DTL_ID)";
                        break;

                    case 2014:
                        // Single-detail deletion of list selections through EXISTS on the detail
                        // table.
                        sSQL = @"DELETE VPPL FROM VENDOR_PREQUALIFICATION_PROPERTY_LOV VPPL WHERE  EXISTS  (
                                 SELECT PREQUALIFICATION_DTL_ID FROM VENDOR_PREQUALIFICATION_DTL VPD WHERE
                                 VPD.PREQUALIFICATION_DTL_ID = {0} 
								 AND VPD.PREQUALIFICATION_DTL_ID=VPPL.PREQUALIFICATION_DTL_ID)";
                        break;

                    case 2015:
                        // Deletes list selections for all details of prequalification {0}, again
                        // relying on the detail rows being present.
                        sSQL = @"DELETE VPPL FROM VENDOR_PREQUALIFICATION_PROPERTY_LOV VPPL WHERE  EXISTS  (
                                 SELECT PREQUALIFICATION_DTL_ID FROM VENDOR_PREQUALIFICATION_DTL VPD WHERE
                                 VPD.PREQUALIFICATION_ID = {0} 
								 AND VPD.PREQUALIFICATION_DTL_ID=VPPL.PREQUALIFICATION_DTL_ID)";
                        break;

                    case 2016:
                        // Deletes attachments for all details of prequalification {0}; the same
                        // ordering rule as index 2012 applies.
                        sSQL = @" DELETE VPA FROM VENDOR_PREQUALIFICATION_ATTACHMENT VPA WHERE EXISTS  (
                                 SELECT PREQUALIFICATION_DTL_ID FROM VENDOR_PREQUALIFICATION_DTL VPD WHERE
                                 VPD.PREQUALIFICATION_ID = {0} AND VPD.PREQUALIFICATION_DTL_ID=VPA.PREQUALIFICATION_DTL_ID)";
                        break;

                    case 2017:
                        // Single-detail attachment deletion through EXISTS, so it needs the detail
                        // row present, unlike index 2007's direct key.
                        sSQL = @"DELETE VPA FROM VENDOR_PREQUALIFICATION_ATTACHMENT VPA WHERE  EXISTS(
                                 SELECT PREQUALIFICATION_DTL_ID FROM VENDOR_PREQUALIFICATION_DTL VPD WHERE
                                 VPD.PREQUALIFICATION_DTL_ID = {0}
                        AND VPD.PREQUALIFICATION_DTL_ID = VPA.PREQUALIFICATION_DTL_ID)";
                        break;
                    case 2018:
                        // Unlike index 2001, this removes every attachment link of the
                        // registration, whatever its FILE_ID.
                        sSQL = @"DELETE FROM VENDOR_REGISTRATION_ATTACHMENT WHERE VENDOR_REGISTRATION_ID = {0}";
                        break;
                    case 2019:
                        // Deletes the registration row itself; its attachments, property values,
                        // log and guest rows are cleared by separate indexes.
                        sSQL = @"DELETE FROM VENDOR_REGISTRATION WHERE VENDOR_REGISTRATION_ID = {0}";
                        break;
                    case 2020:
                        // Clears the operation log rows of one registration.
                        sSQL = @"DELETE FROM VENDOR_REGISTRATION_OPERATION_LOG WHERE VENDOR_REGISTRATION_ID = {0}";
                        break;
                    case 2021:
                        // Removes type-83 guest authentication rows for registration {0}. Run
                        // index 2022 first, because it finds login rows through these rows.
                        sSQL = @"DELETE FROM GUEST_USER_AUTHENTICATION WHERE OBJECT_ID = {0} AND OBJECT_TYPE = 83";
                        break;
                    case 2022:
                        // T-SQL's DELETE ... FROM ... JOIN form: only GUEST_LOGIN_DETAILS rows are
                        // deleted, selected through the guest authentication rows of type 83 for
                        // registration {0}.
                        sSQL = @"DELETE FROM GLD FROM GUEST_LOGIN_DETAILS GLD
                                                INNER JOIN  GUEST_USER_AUTHENTICATION GUA ON GUA.GUEST_USER_ID = GLD.GUEST_USER_ID
                                                WHERE GUA.OBJECT_ID =  {0} AND GUA.OBJECT_TYPE = 83";
                        break;

                    case 2023:
                        // Removes every prequalification template link of order {0}.
                        sSQL = "DELETE FROM  ORDER_PREQUALIFICATION_TEMPLATE WHERE ORDER_ID = {0}";
                        break;


                        #endregion
                }
            }
            catch (Exception) { }
            // Holds the text chosen by the switch, or string.Empty when no case matched.
            return sSQL;
        }
    }
}
