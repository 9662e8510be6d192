/*
 * Maps an integer index to a SQL Server query template for sessions, licences, logins, one-time
 * passwords, password history and servers. GetSQL is the only member and holds no state: each call
 * picks one case and returns its text. Indexes below 1000 select data, the 1000s update it and the
 * 2000s delete it. Placeholders such as {0} and {1} are left in the text for the caller to fill in
 * positionally before the query is run, and the caller must supply them in the order each case
 * expects.
 */
namespace BelvaVia
{
    internal static class CAccessControl
    {
        /// <summary>
        /// returns the requested sql query
        /// </summary>
        /// <param name="iIndex">the index no of sql query to be fetched</param>
        /// <returns>sql query </returns>
        public static string GetSQL(int iIndex)
        {
            // Starting value for the result; an index that matches no case falls through the
            // switch and is returned as string.Empty.
            string sSQLQuery = string.Empty;
            try
            {
                // Each case only assigns text and breaks, so the index alone decides the query and
                // nothing is run or checked here.
                switch (iIndex)
                {
                    case 1:
                        sSQLQuery = "";
                        break;

                    case 2:
                        // Builds a server group for server {0}: the server itself, its enabled
                        // children, its enabled siblings (other children of its parent) and its
                        // enabled parent. UNION drops duplicate rows, so a server reached by two
                        // branches appears once.
                        sSQLQuery = @"SELECT SERVER_ID,CLIENT_LIC_NO FROM SERVER_MST WHERE SERVER_ID={0}
                                UNION
                                SELECT SERVER_ID,CLIENT_LIC_NO FROM SERVER_MST WHERE PARENT_SERVER_ID ={0} AND DISABLED=0
                                UNION
                                SELECT SERVER_ID,CLIENT_LIC_NO FROM SERVER_MST WHERE PARENT_SERVER_ID =(SELECT PARENT_SERVER_ID FROM SERVER_MST WHERE SERVER_ID={0}) AND DISABLED=0
                                UNION
                                SELECT SERVER_ID,CLIENT_LIC_NO FROM SERVER_MST WHERE SERVER_ID =(SELECT PARENT_SERVER_ID FROM SERVER_MST WHERE SERVER_ID={0}) AND DISABLED=0";
                        break;

                    // Query to fetch Login Details
                    case 3:
                        // Reads every session row with no filter, so the caller gets all servers'
                        // logins.
                        sSQLQuery = "SELECT LOGIN_ID,LOGIN_NAME,SERVER_ID,WORKSTATION_ID,LOGIN_DATE,LAST_ACCESS_TIME FROM LOGIN_DETAILS";
                        break;

                    case 4:
                        // The caller's {0} follows SERVER_ID with no operator, so it must carry
                        // the whole comparison, such as "= 5" or "IN (1,2)". Subtracting
                        // LAST_ACCESS_TIME from GETDATE() and taking DATEDIFF from 0 gives the
                        // idle minutes. Rows with PROCESS_STATUS 0 are returned once idle time
                        // reaches the VIP or normal timeout, and rows with status 1 once it
                        // reaches 1440 minutes (24 hours). Example: last access 10:00, now 10:45,
                        // normal timeout 30 gives 45 >= 30, so the row is returned.
                        sSQLQuery = @"SELECT TOTAL_MINUTE,LOGIN_ID,TIME_OUT,PROCESS_STATUS FROM (
                                SELECT DATEDIFF(MINUTE, 0, (GETDATE()-LAST_ACCESS_TIME)) AS TOTAL_MINUTE ,L.LOGIN_ID,L.PROCESS_STATUS,
                                CASE WHEN UM.IS_VIP_USER=1 THEN (SELECT TIMEOUT_VIP_USER FROM SYS_CONFIG) ELSE (SELECT TIMEOUT_NORMAL_USER FROM SYS_CONFIG) END AS TIME_OUT
                                FROM LOGIN_DETAILS L LEFT JOIN USER_MSTR UM ON L.LOGIN_NAME=UM.LOGIN_NAME
                                WHERE SERVER_ID {0} AND L.PROCESS_STATUS=0
                                ) LD WHERE LD.TOTAL_MINUTE >=TIME_OUT
                                UNION ALL
                                SELECT TOTAL_MINUTE,LOGIN_ID,1440 AS TIME_OUT,PROCESS_STATUS FROM (
                                SELECT DATEDIFF(MINUTE, 0, (GETDATE()-LAST_ACCESS_TIME)) AS TOTAL_MINUTE ,L.LOGIN_ID,L.PROCESS_STATUS
                                FROM LOGIN_DETAILS L LEFT JOIN USER_MSTR UM ON L.LOGIN_NAME=UM.LOGIN_NAME
                                WHERE SERVER_ID {0} AND L.PROCESS_STATUS=1
                                ) LD WHERE LD.TOTAL_MINUTE >=1440";

                        break;

                    case 5:
                        // Same idle test as index 4, but for the single session {0} and only while
                        // PROCESS_STATUS is 0. It returns no row while the session is still within
                        // its timeout.
                        sSQLQuery = @"SELECT TOTAL_MINUTE,LOGIN_ID,TIME_OUT FROM (
                                SELECT DATEDIFF(MINUTE, 0, (GETDATE()-LAST_ACCESS_TIME)) AS TOTAL_MINUTE ,L.LOGIN_ID,
                                CASE WHEN UM.IS_VIP_USER=1 THEN (SELECT TIMEOUT_VIP_USER FROM SYS_CONFIG) ELSE (SELECT TIMEOUT_NORMAL_USER FROM SYS_CONFIG) END AS TIME_OUT
                                FROM LOGIN_DETAILS L LEFT JOIN USER_MSTR UM ON L.LOGIN_NAME=UM.LOGIN_NAME 
                                WHERE L.LOGIN_ID={0} AND L.PROCESS_STATUS=0
                                ) LD WHERE LD.TOTAL_MINUTE >=TIME_OUT";
                        break;

                    case 6:
                        // Returns the timeout in minutes that applies to session {0}. The INNER
                        // JOIN means no row comes back when the login name has no USER_MSTR entry.
                        sSQLQuery = @" SELECT case IS_VIP_USER when 1 then (select TIMEOUT_VIP_USER from SYS_CONFIG ) else (select TIMEOUT_NORMAL_USER from SYS_CONFIG ) end AS TIME_OUT  FROM  LOGIN_DETAILS LD INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME =LD.LOGIN_NAME WHERE LD.LOGIN_ID ={0}  ";
                        break;

                    // Query to fetch Use Allocated License Only from SysConfig
                    case 7:
                        sSQLQuery = "SELECT USE_ALLOCATED_LICENSE_ONLY FROM SYS_CONFIG";
                        break;

                    // Query to fetch next available token
                    case 8:
                        // Reads the next free ids for tokens, user log rows and one-time passwords
                        // in one row.
                        sSQLQuery = "SELECT NEXT_TOKEN_ID,NEXT_USER_LOG_ID,NEXT_OTP_ID FROM SYS_COUNTERS";
                        break;

                    // Query to get login id from login details
                    case 9:
                        // Returns a row only when session {0} still exists, so callers can treat
                        // an empty result as a closed session.
                        sSQLQuery = "SELECT LD.LOGIN_ID FROM LOGIN_DETAILS LD WHERE LD.LOGIN_ID = {0}";
                        break;

                    // Query to get login expiry time from login details
                    case 10:
                        // Expiry is LAST_ACCESS_TIME plus the timeout. ISNULL makes a user with no
                        // VIP flag get the normal timeout. Example: last access 09:00 and a normal
                        // timeout of 20 give 09:20.
                        sSQLQuery = @"SELECT DATEADD (MINUTE,CASE WHEN ISNULL(UM.IS_VIP_USER,0)=1 THEN SC.TIMEOUT_VIP_USER ELSE  SC.TIMEOUT_NORMAL_USER END ,LD.LAST_ACCESS_TIME) LOGIN_EXPIRY_TIME  
                                FROM USER_MSTR UM WITH(NOLOCK) INNER JOIN LOGIN_DETAILS LD WITH(NOLOCK) ON UM.LOGIN_NAME = LD.LOGIN_NAME OUTER APPLY SYS_CONFIG SC WITH(NOLOCK) WHERE LD.LOGIN_ID ={0}";
                        break;

                    case 11:
                        // Always returns a single LOGIN_COUNT column: 1 when a user with login {0}
                        // and password {1} exists, otherwise 0.
                        sSQLQuery = "IF EXISTS (SELECT LOGIN_NAME FROM USER_MSTR WITH(NOLOCK) WHERE LOGIN_NAME = '{0}' AND ISNULL(PASSWORD,'') = '{1}') SELECT 1 AS LOGIN_COUNT  ELSE SELECT 0 AS LOGIN_COUNT ";
                        break;

                    case 12:
                        // Finds the application login and password tied to a domain machine id {0}
                        // and Windows user name {1}.
                        sSQLQuery = @"SELECT	UM.LOGIN_NAME, UM.PASSWORD 
                                FROM	USER_MSTR UM INNER JOIN USER_AUTHENTICATION_DETAILS UAD ON UM.LOGIN_NAME = UAD.LOGIN_NAME
                                WHERE	UAD.DOMAIN_MACID = '{0}' AND UAD.WINDOWS_USER_NAME = '{1}'";
                        break;

                    case 13:
                        // Finds an OTP matching {0} that no session has used yet, since a used one
                        // has LOGIN_ID set.
                        sSQLQuery = "SELECT OTP_ID FROM LOGIN_OTP WHERE OTP = '{0}' AND LOGIN_ID IS NULL";
                        break;

                    case 14:
                        // Free licences for the origin of user {0} are the origin's allocation
                        // minus its logged-in users. ISNULL turns a missing allocation or count
                        // into 0. Example: 10 allocated and 7 sessions give 3; no allocation and 2
                        // sessions give -2.
                        sSQLQuery = @"SELECT		(ISNULL(OLA.NO_OF_LICENSE,0) - ISNULL(LD1.USED_LICENSE,0)) FREE_LICENSE
                                FROM		USER_MSTR UM 
                                INNER JOIN	ORIGIN ON UM.ORIGIN_CODE = ORIGIN.ORIGIN_STR AND UM.DISPLN_CODE = ORIGIN.ORIGIN_CODE
                                LEFT JOIN	ORIGIN_LICENSE_ALLOCATION OLA ON OLA.ORIGIN=ORIGIN.ORIGIN AND OLA.ORIGIN_CODE = ORIGIN.ORIGIN_CODE
                                LEFT JOIN	(SELECT		ORIGIN1.ORIGIN,ORIGIN1.ORIGIN_CODE,COUNT(1) USED_LICENSE 
			                                FROM		ORIGIN ORIGIN1 
			                                INNER JOIN	USER_MSTR UM1 ON UM1.ORIGIN_CODE = ORIGIN1.ORIGIN_STR AND UM1.DISPLN_CODE = ORIGIN1.ORIGIN_CODE
			                                INNER JOIN	LOGIN_DETAILS LD ON LD.LOGIN_NAME = UM1.LOGIN_NAME
			                                GROUP BY	ORIGIN1.ORIGIN,ORIGIN1.ORIGIN_CODE
			                                ) LD1 ON LD1.ORIGIN = OLA.ORIGIN AND LD1.ORIGIN_CODE = OLA.ORIGIN_CODE
                                WHERE		UM.LOGIN_NAME = '{0}' ";
                        break;

                    case 15:
                        // Free pool licences are the total {0} minus two parts. For each allocated
                        // origin, the first part counts the larger of its allocation and its live
                        // sessions. The second part counts sessions in origins with no allocation
                        // row. Example: total 50; origin A allocated 10 with 4 used counts 10;
                        // origin B allocated 5 with 7 used counts 7; unallocated origin C with 3
                        // used counts 3; 50 - 20 = 30.
                        sSQLQuery = @"SELECT		CAST({0} AS INT) - 
			                                (	
				                                ISNULL((
						                                SELECT SUM(CASE WHEN ISNULL(A.NO_OF_LICENSE,0) >=  ISNULL(A.USED_LICENSE,0) THEN ISNULL(A.NO_OF_LICENSE,0) ELSE ISNULL(A.USED_LICENSE,0) END ) 
						                                FROM	(
								                                SELECT		ISNULL(OLA.NO_OF_LICENSE,0) NO_OF_LICENSE, ISNULL(LD1.USED_LICENSE,0) USED_LICENSE
								                                FROM		USER_MSTR UM 
								                                INNER JOIN	ORIGIN ON UM.ORIGIN_CODE = ORIGIN.ORIGIN_STR AND UM.DISPLN_CODE = ORIGIN.ORIGIN_CODE
								                                INNER JOIN	ORIGIN_LICENSE_ALLOCATION OLA ON OLA.ORIGIN=ORIGIN.ORIGIN AND OLA.ORIGIN_CODE = ORIGIN.ORIGIN_CODE
								                                LEFT JOIN	(
											                                SELECT		ORIGIN1.ORIGIN,ORIGIN1.ORIGIN_CODE,COUNT(1) USED_LICENSE FROM ORIGIN ORIGIN1 
											                                INNER JOIN	USER_MSTR UM1 ON UM1.ORIGIN_CODE = ORIGIN1.ORIGIN_STR AND UM1.DISPLN_CODE = ORIGIN1.ORIGIN_CODE
											                                INNER JOIN	LOGIN_DETAILS LD ON LD.LOGIN_NAME = UM1.LOGIN_NAME
											                                GROUP BY	ORIGIN1.ORIGIN,ORIGIN1.ORIGIN_CODE
											                                ) LD1 ON LD1.ORIGIN = OLA.ORIGIN AND LD1.ORIGIN_CODE = OLA.ORIGIN_CODE
								                                GROUP BY	ISNULL(OLA.NO_OF_LICENSE,0) ,ISNULL(LD1.USED_LICENSE,0)
								                                ) A
						                                ),0) 
				                                +
				                                ISNULL((
						                                SELECT SUM (USED_LICENSE) 
						                                FROM	(
								                                SELECT COUNT(1) USED_LICENSE FROM ORIGIN ORIGIN1 
								                                INNER JOIN USER_MSTR UM1 ON UM1.ORIGIN_CODE = ORIGIN1.ORIGIN_STR AND UM1.DISPLN_CODE = ORIGIN1.ORIGIN_CODE
								                                INNER JOIN LOGIN_DETAILS LD ON LD.LOGIN_NAME = UM1.LOGIN_NAME
								                                WHERE NOT EXISTS (SELECT 1 FROM ORIGIN_LICENSE_ALLOCATION OLA WHERE OLA.ORIGIN = ORIGIN1.ORIGIN AND OLA.ORIGIN_CODE = ORIGIN1.ORIGIN_CODE)
								                                GROUP BY ORIGIN1.ORIGIN,ORIGIN1.ORIGIN_CODE
								                                )B
				                                ),0)
			                                ) FREE_LICENSE ";
                        break;

                    case 16:
                        // Presence test: returns one row if any origin has a licence count that is
                        // set and not -1, and no rows otherwise.
                        sSQLQuery = @"SELECT		TOP 1 1 LICENSE_ALLOCATED_AGAINST_ORIGIN FROM ORIGIN_LICENSE_ALLOCATION WHERE ISNULL(NO_OF_LICENSE,-1) <> -1";
                        break;

                    case 17:
                        // Returns the allocation for user {0}'s origin, with -1 when the count is
                        // null. The INNER JOINs give no row at all when the origin has no
                        // allocation, which differs from the -1 case.
                        sSQLQuery = @"SELECT		ISNULL(OLA.NO_OF_LICENSE, -1) NO_OF_LICENSE
                                FROM		USER_MSTR UM 
                                INNER JOIN	ORIGIN ON UM.ORIGIN_CODE = ORIGIN.ORIGIN_STR AND UM.DISPLN_CODE = ORIGIN.ORIGIN_CODE
                                INNER JOIN	ORIGIN_LICENSE_ALLOCATION OLA ON OLA.ORIGIN=ORIGIN.ORIGIN AND OLA.ORIGIN_CODE = ORIGIN.ORIGIN_CODE
                                WHERE		UM.LOGIN_NAME = '{0}'";
                        break;

                    case 18:
                        // Picks the session of login {0} on server {1} with the oldest
                        // LAST_ACCESS_TIME, so the least recently used one comes first.
                        sSQLQuery = @"SELECT TOP 1 LOGIN_ID FROM LOGIN_DETAILS 
                            WHERE LOGIN_NAME = '{0}' AND SERVER_ID = {1}
                            ORDER BY LAST_ACCESS_TIME ASC";
                        break;

                    case 19:
                        // LOGIN_STATUS is ACTIVE while idle minutes are below the user's timeout,
                        // otherwise IDLE. LOGIN_DURATION splits the seconds since LOGIN_DATE into
                        // hours (s/3600), minutes (s%3600/60) and seconds (s%60), each padded to
                        // two digits with RIGHT('0'+x,2). Example: 3725 seconds gives 01:02:05.
                        // LEFT JOIN USER_LOG keeps sessions that have no log row, with null IP and
                        // machine name.
                        sSQLQuery = @"SELECT LD.LOGIN_ID, LD.LOGIN_NAME, UM.USER_NAME, O.ORIGIN_TYPE, O.ORIGIN_NAME, LD.WORKSTATION_ID, UL.IP_ADDRESS, LD.LOGIN_DATE, LD.LAST_ACCESS_TIME, UL.MACHINE_NAME, UM.IS_VIP_USER, LD.SERVER_ID, 
                            CASE WHEN ISNULL(DATEDIFF(MINUTE, 0, (GETDATE()-LD.LAST_ACCESS_TIME)), 0) < ISNULL(CASE WHEN UM.IS_VIP_USER = 1 THEN (SELECT TIMEOUT_VIP_USER FROM SYS_CONFIG) ELSE (SELECT TIMEOUT_NORMAL_USER FROM SYS_CONFIG) END, 0) THEN 'ACTIVE' ELSE 'IDLE' END AS LOGIN_STATUS, 
                            CASE WHEN DATEDIFF(SECOND, 0, (GETDATE()-LD.LOGIN_DATE))/3600 > 0 THEN RIGHT('0' + CONVERT(NVARCHAR(10) , DATEDIFF(SECOND, 0, (GETDATE()-LD.LOGIN_DATE))/3600),2) + ':' ELSE '00:' END + 
                            CASE WHEN ((DATEDIFF(SECOND, 0, (GETDATE()-LD.LOGIN_DATE)) % 3600)/60) > 0 THEN RIGHT('0' + CONVERT(NVARCHAR(10), (DATEDIFF(SECOND, 0, (GETDATE()-LD.LOGIN_DATE)) % 3600)/60),2) + ':' ELSE '00:' END + 
                            RIGHT('0' + CONVERT(NVARCHAR(10), (DATEDIFF(SECOND, 0, (GETDATE()-LD.LOGIN_DATE)) % 3600) % 60),2) AS LOGIN_DURATION,UM.LANGUAGE
                            FROM  LOGIN_DETAILS LD
                            INNER JOIN USER_MSTR UM ON LD.LOGIN_NAME = UM.LOGIN_NAME
                            INNER JOIN ORIGIN O ON O.ORIGIN_STR = UM.ORIGIN_CODE AND O.ORIGIN_CODE = UM.DISPLN_CODE
                            LEFT  JOIN USER_LOG UL ON LD.LOGIN_ID = UL.SRV_LOGIN_ID
                            WHERE LD.SERVER_ID = {0} AND LD.LOGIN_ID = {1}
                            ORDER BY LD.LAST_ACCESS_TIME ASC";
                        break;

                    case 20:
                        // Reads user id, name, language and stored password for login {0}.
                        sSQLQuery = "SELECT USER_ID,USER_NAME,LANGUAGE,LOGIN_NAME, PASSWORD FROM USER_MSTR WHERE LOGIN_NAME='{0}'";
                        break;

                    case 21:
                        // Same columns and status and duration rules as index 19, but for every
                        // session on server {0}, oldest access first.
                        sSQLQuery = @"SELECT LD.LOGIN_ID, LD.LOGIN_NAME, UM.USER_NAME, O.ORIGIN_TYPE, O.ORIGIN_NAME, LD.WORKSTATION_ID, UL.IP_ADDRESS, LD.LOGIN_DATE, LD.LAST_ACCESS_TIME, UL.MACHINE_NAME, UM.IS_VIP_USER, LD.SERVER_ID, 
                            CASE WHEN ISNULL(DATEDIFF(MINUTE, 0, (GETDATE()-LD.LAST_ACCESS_TIME)), 0) < ISNULL(CASE WHEN UM.IS_VIP_USER = 1 THEN (SELECT TIMEOUT_VIP_USER FROM SYS_CONFIG) ELSE (SELECT TIMEOUT_NORMAL_USER FROM SYS_CONFIG) END, 0) THEN 'ACTIVE' ELSE 'IDLE' END AS LOGIN_STATUS, 
                            CASE WHEN DATEDIFF(SECOND, 0, (GETDATE()-LD.LOGIN_DATE))/3600 > 0 THEN RIGHT('0' + CONVERT(NVARCHAR(10) , DATEDIFF(SECOND, 0, (GETDATE()-LD.LOGIN_DATE))/3600),2) + ':' ELSE '00:' END + 
                            CASE WHEN ((DATEDIFF(SECOND, 0, (GETDATE()-LD.LOGIN_DATE)) % 3600)/60) > 0 THEN RIGHT('0' + CONVERT(NVARCHAR(10), (DATEDIFF(SECOND, 0, (GETDATE()-LD.LOGIN_DATE)) % 3600)/60),2) + ':' ELSE '00:' END + 
                            RIGHT('0' + CONVERT(NVARCHAR(10), (DATEDIFF(SECOND, 0, (GETDATE()-LD.LOGIN_DATE)) % 3600) % 60),2) AS LOGIN_DURATION,UM.LANGUAGE
                            FROM  LOGIN_DETAILS LD
                            INNER JOIN USER_MSTR UM ON LD.LOGIN_NAME = UM.LOGIN_NAME
                            INNER JOIN ORIGIN O ON O.ORIGIN_STR = UM.ORIGIN_CODE AND O.ORIGIN_CODE = UM.DISPLN_CODE
                            LEFT  JOIN USER_LOG UL ON LD.LOGIN_ID = UL.SRV_LOGIN_ID
                            WHERE LD.SERVER_ID = {0}
                            ORDER BY LD.LAST_ACCESS_TIME ASC";
                        break;

                    case 22:
                        // Lists every session id held by login {0}; one login name can return
                        // several rows.
                        sSQLQuery = @"SELECT 
                                        LOGIN_ID 
                                FROM LOGIN_DETAILS 
                                WHERE LOGIN_NAME = '{0}'";
                        break;

                    case 23:
                        // Resolves session {0} to the owning user's id and origin id.
                        sSQLQuery = @"SELECT 
                                        UM.USER_ID, UM.ORIGIN_ID 
                                FROM LOGIN_DETAILS LD 
	                                INNER JOIN USER_MSTR UM ON LD.LOGIN_NAME = UM.LOGIN_NAME
                                WHERE LD.LOGIN_ID = {0}";
                        break;

                    case 24:
                        // Guest check: {0} is the object type and is placed unquoted, while {1}
                        // and {2} are quoted strings. A row is returned only when all three match.
                        sSQLQuery = @" SELECT GUEST_USER_ID,OBJECT_ID,OBJECT_TYPE,AUTHENTICATION_ID,PASSWORD FROM GUEST_USER_AUTHENTICATION
                                WHERE OBJECT_TYPE = {0} AND AUTHENTICATION_ID = '{1}' AND PASSWORD = '{2}'";
                        break;

                    case 25:
                        // Reads the local server id from the configuration table.
                        sSQLQuery = @" SELECT NATIVE_SERVER_ID FROM SYS_CONFIG ";
                        break;

                    case 26:
                        // Returns the prequalification id {3} only when the guest credentials in
                        // {0}..{2} belong to the vendor that owns it. DISTINCT collapses repeated
                        // matches into one row.
                        sSQLQuery = @"SELECT      DISTINCT VPH.PREQUALIFICATION_DTL_ID 
                                  FROM       GUEST_USER_AUTHENTICATION GUA
                                  INNER JOIN VENDOR_PREQUALIFICATION_DTL VPH ON GUA.OBJECT_ID = VPH.VENDOR_ID
                                  WHERE      GUA.OBJECT_TYPE = {0} AND GUA.AUTHENTICATION_ID = '{1}' AND GUA.PASSWORD = '{2}' AND VPH.PREQUALIFICATION_DTL_ID = {3}";
                        break;

                    case 27:
                        // Computes expiry from the USER_LOG access time for server login {0}: the
                        // last access plus the VIP or normal timeout, with TOP 1 taking one
                        // SYS_CONFIG row.
                        sSQLQuery = @"SELECT		(SELECT TOP 1  CASE WHEN IS_VIP_USER =1 THEN 
			                                DATEADD(MI,TIMEOUT_VIP_USER,LAST_ACCESS_TIME) ELSE 
			                                DATEADD(MI, TIMEOUT_NORMAL_USER,LAST_ACCESS_TIME) 
			                                END LAST_ACCESS_TIME  FROM SYS_CONFIG) LAST_ACCESS_TIME
                                FROM		USER_MSTR UM
                                INNER JOIN  USER_LOG UL ON UM.LOGIN_NAME= UL.LOGIN_NAME
                                WHERE		SRV_LOGIN_ID={0}
                                ";
                        break;

                    case 28:
                        // Reads user {0}'s authentication mode and OTP source, with 0 when either
                        // is null, plus the origin id.
                        sSQLQuery = @"SELECT		ISNULL(UM.AUTHENTICATION_MODE, 0)  AUTHENTICATION_MODE
                                            , ISNULL(UM.MULTI_FACTOR_AUTH_OTP_SOURCE, 0) MULTI_FACTOR_AUTH_OTP_SOURCE,UM.ORIGIN_ID
                                FROM		USER_MSTR UM, CONFIG_ACCESS_CONTROL SC 
                                WHERE		UM.LOGIN_NAME = '{0}'";
                        break;

                    case 29:
                        // Returns the newest OTP for device registration code {0}, limited to the
                        // status, object type and creation window written into the text. ORDER BY
                        // ... DESC with TOP 1 keeps only the latest one.
                        sSQLQuery = @"SELECT     TOP 1 WOD.OTP FROM WRENCH_OTP WO INNER JOIN WRENCH_OTP_DTL WOD ON WO.OTP_ID = WOD.OTP_ID
                                INNER JOIN  EXTERNAL_DEVICE_REGISTRATION EDR ON EDR.USER_ID = WO.OBJECT_ID AND WO.OBJECT_TYPE = " + 20 + @"
                                WHERE       EDR.REGISTRATION_CODE = '{0}' AND WOD.STATUS = " + 0 + @" AND WOD.CREATED_ON > GETDATE() - 0.166  
                                ORDER BY    WOD.CREATED_ON DESC";
                        break;

                    case 30:
                        // Finds login and password by external mail address {0}.
                        sSQLQuery = @"SELECT     LOGIN_NAME, PASSWORD FROM USER_MSTR WHERE EXT_MAIL_ID = '{0}'";
                        break;

                    case 31:
                        // Reads every row of the LOGIN table with no filter.
                        sSQLQuery = @"SELECT     TOKEN,LOGIN_ID,ACTION_FLAG,USER_ID FROM LOGIN";
                        break;

                    case 32:
                        // Resolves user id {0} to its origin name and code plus user and login
                        // names.
                        sSQLQuery = @"SELECT O.ORIGIN_NAME,O.ORIGIN_CODE,UM.USER_NAME,UM.LOGIN_NAME FROM USER_MSTR UM
                                 INNER JOIN ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
                                 WHERE UM.USER_ID = {0}";
                        break;

                    case 33:
                        // Finds servers whose internal or external URL equals {0}, plus the child
                        // servers of those matches. ISNULL lets a null URL column be compared as
                        // text.
                        sSQLQuery = @"SELECT		SERVER_ID,SERVER_DESC,SERVER_URL,SERVER_TYPE 
                                FROM		SERVER_MST 
                                WHERE		(ISNULL(INTERNAL_ATOM_URL,'') = '{0}' OR ISNULL(EXTERNAL_ATOM_URL , '') = '{0}')
                                UNION
                                SELECT		SERVER_ID,SERVER_DESC,SERVER_URL,SERVER_TYPE 
                                FROM		SERVER_MST 
                                WHERE		PARENT_SERVER_ID IN 
			                                (SELECT		SERVER_ID FROM		SERVER_MST 
			                                WHERE		(ISNULL(INTERNAL_ATOM_URL,'') = '{0}' OR ISNULL(EXTERNAL_ATOM_URL , '') = '{0}'))";
                        break;

                    case 34:
                        // Reads credentials and name for user id {0}.
                        sSQLQuery = @"SELECT	UM.LOGIN_NAME, UM.PASSWORD ,UM.USER_NAME,UM.USER_ID
                                FROM	USER_MSTR UM 
                                WHERE   UM.USER_ID = {0}";
                        break;

                    case 35:
                        // Reads all password policy rows, including the character-class flags,
                        // length range, history count and expiry days.
                        sSQLQuery = @"SELECT  PWD_ID,IS_UPPERCASE,
                                         IS_LOWERCASE,IS_NUMERIC,IS_SPECIALCHAR,DIFF_PREV_PASS_COUNT,IS_CONTAIN_UNAME_LOGINAME,
                                         CHAR_LENGTH_FROM,CHAR_LENGTH_TO,PWD_EXPIRY_DAYS,DISPLAY_POLICIES
                                FROM     PASSWORD_POLICIES";
                        break;

                    case 36:
                        // Takes the last {2} password entries of login {0}, newest first by SL_NO,
                        // and counts how many equal {1}. Example: {2} = 3 checks only the three
                        // most recent; CNT above 0 means the password appears among them. Note
                        // that {2} is placed after TOP, so it must be a number.
                        sSQLQuery = @"SELECT COUNT(PASSWORD)CNT FROM(
                                                        SELECT TOP {2} SL_NO,PASSWORD,LOGIN_NAME 
                                                        FROM USER_RECENT_PASSWORD 
                                                        WHERE LOGIN_NAME='{0}' ORDER BY SL_NO DESC
                                                        )A
                                                        WHERE  PASSWORD='{1}'";
                        break;

                    case 37:
                        // Returns a row only if some session's LOGIN_DATE falls on the current
                        // day, comparing dates without time.
                        sSQLQuery = @"SELECT TOP 1 1 FROM LOGIN_DETAILS WHERE CAST(LOGIN_DATE AS DATE)=CAST(GETDATE() AS DATE)";
                        break;
                    #region Update

                    // Query to update LOGIN_DETAILS
                    case 1001:
                        // {0} must be a complete SET list such as "A = 1, B = 2"; {1} is the
                        // session id. ROWLOCK asks SQL Server to lock only the touched rows.
                        sSQLQuery = "UPDATE LOGIN_DETAILS WITH (ROWLOCK) SET {0} WHERE LOGIN_ID = {1}";
                        break;

                    case 1002:
                        sSQLQuery = "";
                        break;

                    // Query to update open entries of USER_LOG
                    case 1003:
                        // Changes only still-open log rows (LOGOUT_ON null) of session {1}, so
                        // rows that are already closed keep their values.
                        sSQLQuery = "UPDATE USER_LOG WITH (ROWLOCK) SET {0} WHERE SRV_LOGIN_ID = {1} AND LOGOUT_ON IS NULL";
                        break;

                    case 1004:
                        // Closes open log rows of login {0} whose session no longer exists in
                        // LOGIN_DETAILS. Each one gets a logout time of LOGIN_ON plus the user's
                        // timeout. Example: LOGIN_ON 08:00 with a 30-minute timeout is closed at
                        // 08:30.
                        sSQLQuery = @"UPDATE USER_LOG WITH (ROWLOCK) SET LOGOUT_ON = DATEADD(mi,( SELECT CASE WHEN IS_VIP_USER = 1 THEN TIMEOUT_VIP_USER ELSE TIMEOUT_NORMAL_USER END AS LOGOUT_ON 
	                            FROM USER_MSTR ,SYS_CONFIG WHERE LOGIN_NAME = '{0}') ,LOGIN_ON) 
	                            WHERE LOGIN_NAME = '{0}' AND LOGOUT_ON IS NULL AND LOG_ID IN 
	                            (SELECT LOG_ID FROM USER_LOG UL WITH(NOLOCK)  LEFT JOIN LOGIN_DETAILS LD WITH(NOLOCK) ON UL.SRV_LOGIN_ID=LD.LOGIN_ID 
	                            WHERE LD.LOGIN_ID IS NULL AND UL.LOGOUT_ON IS NULL AND UL.LOGIN_NAME ='{0}')";
                        break;

                    case 1005:
                        // {0} is a SET list for the OTP row whose id is {1}.
                        sSQLQuery = "UPDATE LOGIN_OTP SET {0} WHERE OTP_ID = {1}";
                        break;

                    case 1006:
                        // Copies the session's LAST_ACCESS_TIME into its open log row; the same id
                        // {0} is used twice.
                        sSQLQuery = @"UPDATE USER_LOG WITH (ROWLOCK) SET  LAST_ACCESS_TIME=(SELECT LD.LAST_ACCESS_TIME FROM 
                                                        LOGIN_DETAILS LD WHERE LD.LOGIN_ID={0} ) WHERE SRV_LOGIN_ID = {0} AND LOGOUT_ON IS NULL";
                        break;

                    case 1007:
                        // Has no WHERE clause, so it resets PROCESS_STATUS to 0 on every session
                        // row.
                        sSQLQuery = @"UPDATE LOGIN_DETAILS SET PROCESS_STATUS=0";
                        break;

                    case 1008:
                        // {0} is a SET list applied to the guest record whose id is {1}.
                        sSQLQuery = "UPDATE GUEST_USER_AUTHENTICATION WITH (ROWLOCK) SET {0} WHERE GUEST_USER_ID = {1}";
                        break;

                    case 1009:
                        // Marks user {0} as having the privacy policy version currently held in
                        // SYS_CONFIG.
                        sSQLQuery = @"UPDATE USER_MSTR SET PRIVACY_POLICY_VERSION = (SELECT PRIVACY_POLICY_VERSION FROM SYS_CONFIG)  WHERE LOGIN_NAME = '{0}'";
                        break;

                    #endregion Update

                    # region Delete

                    case 2001:
                        sSQLQuery = "";
                        break;

                    case 2002:
                        // Removes the session row whose id is {0}.
                        sSQLQuery = "DELETE FROM LOGIN_DETAILS WHERE LOGIN_ID={0}";
                        break;

                        #endregion Delete
                }
            }
            finally
            {
            }
            // Returns the template unformatted; substituting the placeholders is left to the
            // caller.
            return sSQLQuery;
        }
    }
}
