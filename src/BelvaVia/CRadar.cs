/*
 * Maps an integer index to a fixed T-SQL text for SQL Server diagnostics and for reading and
 * updating the RADAR_ACTIVITIES and RADAR_ACTIVITY_PROCESS tables. The diagnostics cover index
 * fragmentation with generated ALTER INDEX statements, running requests, server and database
 * facts, module table sizes, agent jobs, deadlocks, disk space, missing indexes, tables without
 * primary keys and cached query statistics. The single static method keeps no state: each call
 * picks one literal in a switch and returns it unchanged. Several texts carry positional
 * placeholders such as {0}, {1} and {2}, which the caller must replace with SQL fragments before
 * the text reaches the server. Indexes 4001 and 4002 change server configuration: one sets up
 * deadlock capture and the other removes it.
 */
using System;
using System.Data;
using System.Linq;
using Wrench_Shared;

namespace BelvaVia
{
    /// <summary>
    /// Has no fields and no instance members, so nothing is carried from one call to the next and
    /// every lookup depends only on the index passed in.
    /// </summary>
    public class CRadar
    {
        /// <summary>
        /// Returns the T-SQL text selected by iIndex. Indexes 1 to 19 are queries or diagnostic
        /// scripts, 1001 to 1003 are UPDATE templates, and 4001 and 4002 alter server settings.
        /// Placeholders such as {0} are returned as they are. Left unreplaced, the braces make the
        /// batch fail to parse, so each caller has to substitute a fragment or an empty string. An
        /// index with no case, such as 0 or 500, matches nothing in the switch and yields the
        /// initial value.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // Initial value, returned when no case below matches iIndex.
            string sSQL = string.Empty;
            try
            {
                // Each case only assigns a literal, so the order of the cases has no effect, and
                // the ids are not contiguous. The line breaks inside the literals are real \r\n
                // characters. They end the -- comment in case 1 and separate statements that rely
                // on line layout, so joining the pieces without them would change what the server
                // runs.
                switch (iIndex)
                {
                   
                    // Builds a reindex plan for the current database in three temp tables. #TMP
                    // keeps indexes with more than 50 pages and fragmentation above the reorganize
                    // threshold. #TmpListofTables adds per-table space figures for those tables
                    // only. #TMP_QUERIES turns each row into an ALTER INDEX statement numbered by
                    // RID. Each temp table is dropped first when it exists, so the batch can run
                    // again on the same connection.
                    case 1:
                        // Thresholds are percentages. Fragmentation of at least 10 gives type 1,
                        // REBUILD, and fragmentation from 4 up to below 10 gives type 2,
                        // REORGANIZE. For example, an index at 35% with 900 pages becomes a
                        // REBUILD row, one at 6% with 200 pages becomes a REORGANIZE row, and one
                        // at exactly 4% is dropped by the strict > in #TMP. RID puts all rebuilds
                        // first and larger PAGE_COUNT first within each type. A null @InputTable
                        // matches every table; a bracketed [db].[schema].[table] name limits the
                        // run to that table. {0} extends the final select list, and {1} is
                        // appended after WHERE 1=1.
                        sSQL ="/*INPUT*/"+
                                "\r\n                                DECLARE @ListReindexData int =1"+
                                "\r\n                                DECLARE @InputTable nvarchar(1000) =null"+
                                "\r\n                                DECLARE @TotalPageCount float= 0"+
                                "\r\n                                /****************/"+
                                "\r\n                                DECLARE @defragDelay      CHAR(8)       = '00:00:05'"+
                                "\r\n                                DECLARE @MinimumThresholdToReorganize float =4"+
                                "\r\n                                DECLARE @MinimumThresholdToRebuild float =10"+
                                "\r\n"+
                                "\r\n                                IF OBJECT_ID('TEMPDB..#TMP') IS NOT NULL"+
                                "\r\n                                DROP TABLE #TMP"+
                                "\r\n                                SELECT T.name AS TABLE_NAME,S.name AS [SCHEMA_NAME],"+
                                "\r\n                                        i.name AS INDEX_NAME,"+
                                "\r\n                                        indexstats.AVG_FRAGMENTATION_IN_PERCENT,"+
							    "\r\n                                indexstats.FRAGMENT_COUNT,"+
							    "\r\n		                                indexstats.PAGE_COUNT"+
                                "\r\n                                INTO #TMP"+
                                "\r\n                                FROM    sys.dm_db_index_physical_stats(DB_ID(), NULL, NULL, NULL, 'LIMITED') indexstats"+
                                "\r\n                                        INNER JOIN sys.indexes i ON i.OBJECT_ID = indexstats.OBJECT_ID"+
                                "\r\n                                    AND i.index_id = indexstats.index_id"+
							    "\r\n	                                INNER JOIN SYS.TABLES T ON T.OBJECT_ID=i.OBJECT_ID"+
							    "\r\n	                                LEFT OUTER JOIN    sys.schemas s ON t.schema_id = s.schema_id"+
							    "\r\n	                                --where  OBJECT_NAME(i.OBJECT_ID) ='CHECKLIST_ITEM_DETAILS'"+
							    "\r\n	                                WHERE indexstats.page_count >8"+
							    "\r\n	                                AND indexstats.avg_fragmentation_in_percent>@MinimumThresholdToReorganize"+
							    "\r\n	                                and '['+DB_NAME()+'].['+s.name+'].['+T.Name+']'=isnull(@InputTable,'['+DB_NAME()+'].['+s.name+'].['+T.name+']')"+
                                "\r\n                                    AND indexstats.PAGE_COUNT>50"+
							    "\r\n	                                 ORDER BY  1"+
                                "\r\n"+
                                "\r\n                                IF OBJECT_ID('TEMPDB..#TmpListofTables') IS NOT NULL"+
                                "\r\n                                DROP TABLE #TmpListofTables"+
                                "\r\n                                SELECT "+
                                "\r\n                                    t.NAME AS TABLE_NAME,"+
                                "\r\n                                    s.Name AS SCHEMA_NAME,"+
                                "\r\n                                    p.rows,"+
                                "\r\n                                    SUM(a.total_pages) * 8 AS TOTAL_SPACE_KB, "+
                                "\r\n                                    CAST(ROUND(((SUM(a.total_pages) * 8) / 1024.00), 2) AS NUMERIC(36, 2)) AS TOTAL_SPACE_MB,"+
                                "\r\n                                    SUM(a.used_pages) * 8 AS USED_SPACE_KB, "+
                                "\r\n                                    CAST(ROUND(((SUM(a.used_pages) * 8) / 1024.00), 2) AS NUMERIC(36, 2)) AS USED_SPACE_MB, "+
                                "\r\n                                    (SUM(a.total_pages) - SUM(a.used_pages)) * 8 AS UNUSED_SPACE_KB,"+
                                "\r\n                                    CAST(ROUND(((SUM(a.total_pages) - SUM(a.used_pages)) * 8) / 1024.00, 2) AS NUMERIC(36, 2)) AS UNUSED_SPACE_MB"+
                                "\r\n                                INTO #TmpListofTables"+
                                "\r\n                                FROM "+
                                "\r\n                                    sys.tables t"+
                                "\r\n                                INNER JOIN      "+
                                "\r\n                                    sys.indexes i ON t.OBJECT_ID = i.object_id"+
                                "\r\n                                INNER JOIN "+
                                "\r\n                                    sys.partitions p ON i.object_id = p.OBJECT_ID AND i.index_id = p.index_id"+
                                "\r\n                                INNER JOIN "+
                                "\r\n                                    sys.allocation_units a ON p.partition_id = a.container_id"+
                                "\r\n                                LEFT OUTER JOIN "+
                                "\r\n                                    sys.schemas s ON t.schema_id = s.schema_id"+
                                "\r\n                                WHERE "+
                                "\r\n                                    t.NAME NOT LIKE 'dt%' "+
                                "\r\n                                    AND T.name IN (SELECT TABLE_NAME FROM #TMP WHERE schema_name=s.name)"+
							    "\r\n	                                AND t.is_ms_shipped = 0"+
                                "\r\n                                    AND i.OBJECT_ID > 255 "+
                                "\r\n                                GROUP BY "+
                                "\r\n                                    t.Name, s.Name, p.Rows"+
                                "\r\n                                    ORDER BY  1	"+
                                "\r\n                                IF OBJECT_ID('TEMPDB..#TMP_QUERIES') IS NOT NULL DROP TABLE #TMP_QUERIES"+
                                "\r\n                                SELECT ROW_NUMBER() OVER(ORDER BY REINDEX_TYPE, PAGE_COUNT DESC) AS RID,"+
                                "\r\n                                TABLE_NAME,INDEX_NAME,AVG_FRAGMENTATION_IN_PERCENT,PAGE_COUNT,  QUERY"+
                                "\r\n                                INTO #TMP_QUERIES"+
                                "\r\n                                 FROM "+
                                "\r\n                                ("+
                                "\r\n                                SELECT 1 AS REINDEX_TYPE,'['+DB_NAME()+'].['+lt.SCHEMA_NAME+'].['+T.TABLE_NAME+']' AS TABLE_NAME,T.INDEX_NAME ,T.AVG_FRAGMENTATION_IN_PERCENT AVG_FRAGMENTATION_IN_PERCENT,T.PAGE_COUNT,"+
                                "\r\n                                'ALTER INDEX ['+T.INDEX_NAME+'] ON ['+DB_NAME()+'].['+lt.SCHEMA_NAME+'].['+T.TABLE_NAME+'] REBUILD WITH (ONLINE = Off, SORT_IN_TEMPDB = ON)'  AS QUERY"+
                                "\r\n                                FROM #TMP T "+
							    "\r\n		                                 INNER JOIN "+
							    "\r\n		                                 #TmpListofTables LT"+
							    "\r\n		                                 ON"+
							    "\r\n		                                 T.TABLE_NAME=LT.TABLE_NAME"+
							    "\r\n		                                 WHERE "+
							    "\r\n		                                 T.INDEX_NAME  IS NOT NULL"+
							    "\r\n		                                 AND avg_fragmentation_in_percent>=@MinimumThresholdToRebuild"+
                                "\r\n                                UNION ALL"+
                                "\r\n                                SELECT 2 AS REINDEX_TYPE,'['+DB_NAME()+'].['+lt.SCHEMA_NAME+'].['+T.TABLE_NAME+']' as TableName,T.INDEX_NAME ,T.avg_fragmentation_in_percent,T.Page_Count,"+
                                "\r\n                                'ALTER INDEX ['+INDEX_NAME+'] ON ['+DB_NAME()+'].['+lt.SCHEMA_NAME+'].['+T.TABLE_NAME+'] REORGANIZE '  AS QUERY"+
                                "\r\n                                 FROM #TMP T "+
							    "\r\n				                                INNER JOIN "+
							    "\r\n		                                 #TmpListofTables LT"+
							    "\r\n		                                 ON"+
							    "\r\n		                                 T.table_name=LT.TABLE_NAME"+
							    "\r\n		                                 WHERE "+
							    "\r\n		                                 T.INDEX_NAME  IS NOT NULL"+
							    "\r\n		                                 AND AVG_FRAGMENTATION_IN_PERCENT<@MinimumThresholdToRebuild AND avg_fragmentation_in_percent>=@MinimumThresholdToReorganize"+
                                "\r\n                                )A"+
                                "\r\n                                SELECT @TotalPageCount= SUM(PAGE_COUNT) from #TMP_QUERIES"+
                                "\r\n                                SELECT  RID	,TABLE_NAME	,INDEX_NAME	,AVG_FRAGMENTATION_IN_PERCENT	,PAGE_COUNT	,QUERY {0} "+
                                "\r\n                                FROM #TMP_QUERIES WHERE 1=1 {1} ORDER BY RID asc"+
                                "\r\n                               ";
                        break;
                    // Lists the requests executing now on the whole server from
                    // sys.dm_exec_requests, with database name, command, progress and time
                    // estimates. {0} receives extra AND conditions after WHERE 1=1, written
                    // against the R or db aliases.
                    case 2:
                        // Time columns arrive in milliseconds. An estimated_completion_time of
                        // 5400000 gives ETA_MIN 90.00 and ETA_HOURS 1.50, and ETA_COMPLETION_TIME
                        // adds it to the server clock, formatted as yyyy-mm-dd hh:mi:ss by style
                        // 20. Statement offsets count bytes of Unicode text, so they are halved to
                        // get characters. An end offset of -1 means the statement runs to the end
                        // of the batch, and 1000 characters are taken instead.
                        sSQL = "SELECT R.DATABASE_ID,DB.name AS DATABASE_NAME,"+
                                "\r\n                                R.SESSION_ID,R.COMMAND,CONVERT(NUMERIC(6,2),R.percent_complete) AS [PERCENT_COMPLETE],"+
                                "\r\n                                CONVERT(VARCHAR(20),DATEADD(ms,R.estimated_completion_time,GetDate()),20) AS [ETA_COMPLETION_TIME],"+
                                "\r\n                                CONVERT(NUMERIC(10,2),R.total_elapsed_time/1000.0/60.0) AS [ELAPSED_MIN],"+
                                "\r\n                                CONVERT(NUMERIC(10,2),R.estimated_completion_time/1000.0/60.0) AS [ETA_MIN],"+
                                "\r\n                                CONVERT(NUMERIC(10,2),R.estimated_completion_time/1000.0/60.0/60.0) AS [ETA_HOURS],"+
                                "\r\n                                CONVERT(VARCHAR(1000),(SELECT SUBSTRING(text,R.statement_start_offset/2,"+
                                "\r\n                                CASE WHEN R.statement_end_offset = -1 THEN 1000 ELSE (R.statement_end_offset-R.statement_start_offset)/2 END) "+
                                "\r\n                                FROM sys.dm_exec_sql_text(sql_handle))) ACTIVE_SCRIPT"+
                                "\r\n                                FROM sys.dm_exec_requests R"+
                                "\r\n                                INNER JOIN sys.databases db on db.database_id=R.database_id"+
                                "\r\n                                 WHERE 1=1 {0}";

                        break;
                    // Returns a single row describing the server: instance and service names, the
                    // max server memory setting, memory in use and available, a CPU description
                    // and the number of databases other than master, tempdb, model and msdb.
                    // Memory figures are kilobytes divided by the integer 1024, so the MB values
                    // are truncated; for example, 16777215 KB gives 16383.
                    case 3:
                        // Each wmic command writes its output lines into @tbl. Blank lines are
                        // filtered out, row 2 is taken to skip the header line that precedes the
                        // value, and @tbl is emptied before the next command. If xp_cmdshell is
                        // disabled or denied, the TRY/CATCH swallows the error, @SYSTEM_INFO stays
                        // NULL and the final SELECT still returns its row. Because + with a NULL
                        // string yields NULL under default settings, one missing CPU field also
                        // makes SYSTEM_CPU_INFO NULL.
                        sSQL = "DECLARE @SYSTEM_INFO NVARCHAR(MAX)"+
                                "\r\n                                BEGIN TRY"+
                                "\r\n                                DECLARE @TABLE_CPU_INFO TABLE"+
                                "\r\n                                ("+
                                "\r\n                                INFO_ID INT,"+
                                "\r\n                                CAPTION nvarchar(2018),"+
                                "\r\n                                NAME nvarchar(2018),"+
                                "\r\n                                NUMBER_OF_CORES NVARCHAR(256),"+
                                "\r\n                                MAX_CLOCK_SPEED NVARCHAR(256) ,"+
                                "\r\n                                NUMBER_OF_LOGICAL_PROCESSORS NVARCHAR(256) "+
                                "\r\n                                )"+
                                "\r\n                                INSERT INTO @TABLE_CPU_INFO(INFO_ID)"+
                                "\r\n                                SELECT 1"+
                                "\r\n                                declare @tbl table (output NVARCHAR(MAX))"+
                                "\r\n                                insert into @tbl (output)"+
                                "\r\n                                exec master..xp_cmdshell 'wmic cpu get caption'"+
                                "\r\n                                UPDATE @TABLE_CPU_INFO SET CAPTION="+
                                "\r\n                                (SELECT output FROM ("+
                                "\r\n                                select ROW_NUMBER()OVER(ORDER BY (SELECT 0))RID, * from @tbl where ISNULL(LTRIM(RTRIM(output)),'') <>''"+
                                "\r\n                                )A WHERE RID=2"+
                                "\r\n                                )"+
                                "\r\n                                DELETE FROM @tbl"+
                                "\r\n                                insert into @tbl (output)"+
                                "\r\n                                exec master..xp_cmdshell 'wmic cpu get NumberOfLogicalProcessors'"+
                                "\r\n                                UPDATE @TABLE_CPU_INFO SET NUMBER_OF_LOGICAL_PROCESSORS="+
                                "\r\n                                (SELECT output FROM ("+
                                "\r\n                                select ROW_NUMBER()OVER(ORDER BY (SELECT 0))RID, * from @tbl where ISNULL(LTRIM(RTRIM(output)),'') <>''"+
                                "\r\n                                )A WHERE RID=2"+
                                "\r\n                                )"+
                                "\r\n                                DELETE FROM @tbl"+
                                "\r\n                                insert into @tbl (output)"+
                                "\r\n                                exec master..xp_cmdshell 'wmic cpu get name'"+
                                "\r\n                                UPDATE @TABLE_CPU_INFO SET NAME="+
                                "\r\n                                (SELECT output FROM ("+
                                "\r\n                                select ROW_NUMBER()OVER(ORDER BY (SELECT 0))RID, * from @tbl where ISNULL(LTRIM(RTRIM(output)),'') <>''"+
                                "\r\n                                )A WHERE RID=2"+
                                "\r\n                                )"+
                                "\r\n                                DELETE FROM @tbl"+
                                "\r\n                                insert into @tbl (output)"+
                                "\r\n                                exec master..xp_cmdshell 'wmic cpu get numberofcores'"+
                                "\r\n                                UPDATE @TABLE_CPU_INFO SET NUMBER_OF_CORES="+
                                "\r\n                                (SELECT output FROM ("+
                                "\r\n                                select ROW_NUMBER()OVER(ORDER BY (SELECT 0))RID, * from @tbl where ISNULL(LTRIM(RTRIM(output)),'') <>''"+
                                "\r\n                                )A WHERE RID=2"+
                                "\r\n                                )"+
                                "\r\n                                DELETE FROM @tbl"+
                                "\r\n                                insert into @tbl (output)"+
                                "\r\n                                exec master..xp_cmdshell 'wmic cpu get maxclockspeed'"+
                                "\r\n                                UPDATE @TABLE_CPU_INFO SET MAX_CLOCK_SPEED="+
                                "\r\n                                (SELECT output FROM ("+
                                "\r\n                                select ROW_NUMBER()OVER(ORDER BY (SELECT 0))RID, * from @tbl where ISNULL(LTRIM(RTRIM(output)),'') <>''"+
                                "\r\n                                )A WHERE RID=2"+
                                "\r\n                                )"+
                                "\r\n                                DELETE FROM @tbl"+
                                "\r\n                                SET  @SYSTEM_INFO="+
                                "\r\n                                ("+
                                "\r\n	                                SELECT 'Caption: '+CAPTION +"+
                                "\r\n	                                'Processor Name: '+NAME +"+
                                "\r\n	                                'Number cores :'+NUMBER_OF_CORES+"+
                                "\r\n	                                'Logical Processors: '+NUMBER_OF_LOGICAL_PROCESSORS"+
                                "\r\n	                                 FROM @TABLE_CPU_INFO "+
                                "\r\n                                )"+
                                "\r\n                                END TRY "+
                                "\r\n                                BEGIN CATCH"+
                                "\r\n                                END CATCH"+
                                "\r\n	                                SELECT  "+
                                "\r\n	                                @@SERVERNAME SERVER_INSTANCE_NAME,"+
                                "\r\n	                                @@SERVICENAME SERVICE_NAME,"+
                                "\r\n	                                CAST((SELECT value_in_use FROM sys.configurations WHERE name like '%max server memory%') AS nvarchar(1024)) AS MAX_SQL_SERVER_MEMORY_VALUE,"+
                                "\r\n	                                (SELECT physical_memory_in_use_kb/1024 FROM sys.dm_os_process_memory) AS SERVER_MEMORY_USAGE_MB,"+
                                "\r\n	                                (SELECT total_physical_memory_kb/1024 FROM sys.dm_os_sys_memory) AS PHYSICAL_MEMORY_MB,"+
                                "\r\n	                                (SELECT available_physical_memory_kb/1024 FROM sys.dm_os_sys_memory) AS AVAILABLE_MEMORY_MB,"+
                                "\r\n	                                (SELECT system_memory_state_desc FROM sys.dm_os_sys_memory) AS SYSTEM_MEMORY_STATE,"+
                                "\r\n	                                @SYSTEM_INFO SYSTEM_CPU_INFO,"+
                                "\r\n	                                (SELECT COUNT(1) FROM SYS.DATABASES WHERE NAME NOT IN ('master','tempdb','model','msdb')) as DATABASE_COUNT"+
                                "\r\n                                "; 
                        break;
                    
                        // Reads the Windows time zone name into @TimeZone by running tzutil /g
                        // through xp_cmdshell. The whole block is skipped when @@VERSION reports
                        // Microsoft SQL Azure.
                        case 4:
                            // The batch declares and sets @TimeZone but selects nothing, so the
                            // value is visible only to statements that follow in the same batch.
                            // Errors raised inside TRY, such as a disabled xp_cmdshell, are
                            // swallowed and leave @TimeZone NULL. TOP(1) keeps the first captured
                            // output row. @DBDISk keeps the part of the first data file path
                            // before its first backslash. For D:\Data\x.mdf, charindex gives 3,
                            // and SUBSTRING from position 0 with length 3 returns the two
                            // characters D:.
                            sSQL = "DECLARE @TimeZone VARCHAR(50)"+
                        "\r\n                        BEGIN TRY"+
                        "\r\n                        if @@VERSION not like '%Microsoft SQL Azure%'"+
                        "\r\n                        begin"+
                        "\r\n		                        DECLAre @DBDISk nvarchar(100)"+
                        "\r\n		                        SET @DBDISk=(SELECT TOP(1) physical_name FROM SYS.database_files WHERE TYPE=0)"+
                        "\r\n		                        SELECT @DBDISk= SUBSTRING(@DBDISk,0, charindex('\\',@DBDISk,0)) "+
                        "\r\n		                        DECLARE @tbl TABLE (output NVARCHAR(MAX))"+
                        "\r\n		                        INSERT INTO @tbl (output)"+
                        "\r\n		                        exec(N'EXEC MASTER..xp_cmdshell ''tzutil /g''')"+
                        "\r\n		                        SELECT TOP(1) @TimeZone=output FROM @tbl 	"+
                        "\r\n                        end"+
                        "\r\n                        END TRY"+
                        "\r\n                        BEGIN CATCH"+
                        "\r\n                        END CATCH";
                            break;
                        // Returns one row of settings for the current database, picked from
                        // sys.databases by matching db_id(). It covers collation, compatibility
                        // level, auto close and statistics options, full-text flag, trigger count,
                        // and the growth settings of the data file (type 0) and the log file (type
                        // 1).
                        case 5:
                            // {0} must be a SQL expression, such as a variable or a quoted zone
                            // name. ISNULL turns a NULL name into an empty prefix, so
                            // SERVER_TIMEZONE holds either just the offset from FORMAT with 'zzz',
                            // for example +05:30, or the name followed by a space and that offset.
                            // Each growth value gets (Percentage growth) or (Static) appended,
                            // depending on is_percent_growth.
                            sSQL =" SELECT NAME AS WRENCH_DB_NAME,"+
                                    "\r\n                        ISNULL({0}+' ','')+ LTRIM(RTRIM( FORMAT(SYSDATETIMEOFFSET(), 'zzz'))) AS SERVER_TIMEZONE,NULL AS SERVICE_TIME_ZONE,"+
                                    "\r\n                        (SELECT CAST(SUM(SIZE)/1024.0 AS DECIMAL(18,2)) FROM SYS.DATABASE_FILES WHERE TYPE=0) AS SERVICE_TIME_ZONE,"+
                                    "\r\n                        (select count(1) from sys.triggers) AS USER_TRIGGERS_COUNT,"+
                                    "\r\n                        COMPATIBILITY_LEVEL,COLLATION_NAME AS DATABASE_COLLATION,IS_AUTO_CLOSE_ON IS_AUTO_CLOSE_ON ,IS_AUTO_CREATE_STATS_ON ,"+
                                    "\r\n                        IS_AUTO_UPDATE_STATS_ON,IS_FULLTEXT_ENABLED ,"+
                                    "\r\n                        (select cast(growth as nvarchar(1024))+ case when is_percent_growth=1 then '(Percentage growth)' else '(Static)' end  from  sys.database_files where type=0) MDF_GROWTH_RATE,"+
                                    "\r\n                        (select cast(growth as nvarchar(1024))+ case when is_percent_growth=1 then '(Percentage growth)' else '(Static)' end   from  sys.database_files where type=1) LDF_GROWTH_RATE"+
                                    "\r\n                        from sys.databases where db_id()=database_id";
                            break;
                            // Returns the single-row version banner of the connected server.
                            case 6:
                            sSQL = "SELECT  @@VERSION AS SQL_SERVER_VERSION";
                            break;
                        // Reports the row count of one main table per application module, largest
                        // first, numbered by SLNO.
                        case 7:
                            // MODULE_ID and MODULE_NAME pairs are inserted first. TABLE_NAME is
                            // then set by matching the exact MODULE_NAME text. A module without a
                            // matching UPDATE keeps a NULL TABLE_NAME, never satisfies the inner
                            // join and is left out. Only tables in the DBO schema with ROWS > 0
                            // remain. The inner query groups by table, schema and row count, so
                            // several indexes reporting the same count for a table collapse to one
                            // row. For example, if DOC_INFO holds 12000 rows and MAIL_BOX 800,
                            // Documents gets SLNO 1 and Mail gets SLNO 2.
                            sSQL = "IF OBJECT_ID('TEMPDB..#TMP_MODULE_TABLES') IS NOT NULL"+
                                "\r\n                        DROP TABLE #TMP_MODULE_TABLES"+
                                "\r\n                        CREATE TABLE #TMP_MODULE_TABLES "+
                                "\r\n                        ("+
                                "\r\n                            MODULE_ID INT,"+
                                "\r\n                            MODULE_NAME NVARCHAR(500),"+
                                "\r\n                            TABLE_NAME NVARCHAR(500)"+
                                "\r\n                        )"+
                                "\r\n                        INSERT INTO #TMP_MODULE_TABLES (MODULE_ID,MODULE_NAME)"+
                                "\r\n                        SELECT 0 AS MODULE_ID, 'AccessControl' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 1 AS MODULE_ID, 'Security' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 3 AS MODULE_ID, 'Genealogy' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 4 AS MODULE_ID, 'NumberGenerator' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 5 AS MODULE_ID, 'Documents' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 6 AS MODULE_ID, 'Transmittal' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 7 AS MODULE_ID, 'WorkBreakdownStructure' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 8 AS MODULE_ID, 'Part' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 9 AS MODULE_ID, 'ProductStructure' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 10 AS MODULE_ID, 'Project' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 11 AS MODULE_ID, 'Enquiry' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 12 AS MODULE_ID, 'ChangeManagement' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 13 AS MODULE_ID, 'MinutesOfMeeting' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 14 AS MODULE_ID, 'Mail' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 15 AS MODULE_ID, 'Timesheet' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 16 AS MODULE_ID, 'Workflow' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 17 AS MODULE_ID, 'Workspace' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 18 AS MODULE_ID, 'CustomProperty' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 19 AS MODULE_ID, 'Dashboard' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 20 AS MODULE_ID, 'Reports' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 21 AS MODULE_ID, 'FactoryOrder' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 22 AS MODULE_ID, 'Ideation' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 23 AS MODULE_ID, 'CertificationBreakdownStructure' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 24 AS MODULE_ID, 'Masters' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 25 AS MODULE_ID, 'SQLBank' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 26 AS MODULE_ID, 'Utilities' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 27 AS MODULE_ID, 'OutBox' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 28 AS MODULE_ID, 'PersonalFolder' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 29 AS MODULE_ID, 'ChangeRequest' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 30 AS MODULE_ID, 'ChangeNote' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 31 AS MODULE_ID, 'Submittal' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 32 AS MODULE_ID, 'Search' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 33 AS MODULE_ID, 'Package' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 34 AS MODULE_ID, 'ControlSettings' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 35 AS MODULE_ID, 'Meeting' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 36 AS MODULE_ID, 'Checklist' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 37 AS MODULE_ID, 'CommentResponseSheet' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 38 AS MODULE_ID, 'Cost' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 39 AS MODULE_ID, 'ShortMessage' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 40 AS MODULE_ID, 'Notifications' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 41 AS MODULE_ID, 'Bill Of Quantity' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 42 AS MODULE_ID, 'Risk Management' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 43 AS MODULE_ID, 'Defect Management' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 44 AS MODULE_ID, 'Vendor Management' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 45 AS MODULE_ID, 'Tender' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 46 AS MODULE_ID, 'Joint Measurement Sheet' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 1001 AS MODULE_ID, 'File Manager' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 1002 AS MODULE_ID, 'Snag' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 1003 AS MODULE_ID, 'Issue' AS MODULE_NAME"+
                                "\r\n                        UNION ALL SELECT 1004 AS MODULE_ID, 'Safety and Nonconformance' AS MODULE_NAME"+
                                "\r\n"+
        "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='GENEALOGY' WHERE MODULE_NAME='Genealogy'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='DOC_INFO' WHERE MODULE_NAME='Documents'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='TRANSMITTAL_MST' WHERE MODULE_NAME='Transmittal'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='WBS_DETAILS' WHERE MODULE_NAME='WorkBreakdownStructure'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='PART_DOCUMENTS' WHERE MODULE_NAME='Part'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='ORDER_MASTER' WHERE MODULE_NAME='Project'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='MEETING_HEADER' WHERE MODULE_NAME='MinutesOfMeeting'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='MAIL_BOX' WHERE MODULE_NAME='Mail'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='TSHT_TIME_LOGS' WHERE MODULE_NAME='Timesheet'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='WF_RUN' WHERE MODULE_NAME='Workflow'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='CUSTOM_CLASS_CHAR_MSTR' WHERE MODULE_NAME='CustomProperty'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='PERSONAL_FOLDER' WHERE MODULE_NAME='PersonalFolder'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='CR_MST' WHERE MODULE_NAME='ChangeRequest'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='DCN_MST' WHERE MODULE_NAME='ChangeNote'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='SUBMITTAL_MST' WHERE MODULE_NAME='Submittal'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='PACKAGE_HDR' WHERE MODULE_NAME='Package'" +
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='CHECKLIST_ITEM_DETAILS' WHERE MODULE_NAME='Checklist'" +
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='CHECKLIST_RULE_HEADER' WHERE MODULE_NAME='Checklist Rule'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='COMMENTS_RESPONSE_SHEET' WHERE MODULE_NAME='CommentResponseSheet'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='COST_COMMITMENT' WHERE MODULE_NAME='Cost'" +
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='CHECKLIST_ITEM_DETAILS' WHERE MODULE_NAME='Checklist'" +
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='NOTIFICATION_CONFIG' WHERE MODULE_NAME='Notifications'" +
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='BOQ_ITEM_DTL' WHERE MODULE_NAME='Bill Of Quantity'" +
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='RISK_REGISTER_DTL' WHERE MODULE_NAME='Risk Management'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='VENDOR_PREQUALIFICATION_HDR' WHERE MODULE_NAME='Vendor Management'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='TENDER_DTL' WHERE MODULE_NAME='Tender'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='JMS_HDR' WHERE MODULE_NAME='Joint Measurement Sheet'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='SNAG_HDR' WHERE MODULE_NAME='Snag'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='ISSUE_HDR' WHERE MODULE_NAME='Issue'"+
                                "\r\n                        UPDATE #TMP_MODULE_TABLES SET TABLE_NAME ='NCR_HDR' WHERE MODULE_NAME='Safety and Nonconformance'"+
                                "\r\n"+
                                "\r\n                        SELECT ROW_NUMBER()over(order by t.rows desc) as SLNO,"+
                                "\r\n                        M.MODULE_ID, M.MODULE_NAME, M.TABLE_NAME, T.SCHEMANAME   SCHEMA_NAME, T.ROWS"+
                                "\r\n                            FROM #TMP_MODULE_TABLES M"+
							    "\r\n			                            INNER JOIN"+
							    "\r\n                                         ("+
							    "\r\n                                         SELECT"+
							    "\r\n                                         T.NAME AS TABLENAME,"+
							    "\r\n                                         S.NAME AS SCHEMANAME,"+
							    "\r\n                                         P.ROWS"+
							    "\r\n                                     FROM"+
							    "\r\n                                         SYS.TABLES T"+
							    "\r\n                                     INNER JOIN"+
							    "\r\n                                         SYS.INDEXES I ON T.OBJECT_ID = I.OBJECT_ID"+
							    "\r\n                                     INNER JOIN"+
							    "\r\n                                         SYS.PARTITIONS P ON I.OBJECT_ID = P.OBJECT_ID AND I.INDEX_ID = P.INDEX_ID"+
							    "\r\n                                     LEFT OUTER JOIN"+
							    "\r\n                                         SYS.SCHEMAS S ON T.SCHEMA_ID = S.SCHEMA_ID"+
							    "\r\n                                     WHERE    T.NAME NOT LIKE 'dt%'    AND T.IS_MS_SHIPPED = 0"+
							    "\r\n                                         AND I.OBJECT_ID > 255"+
							    "\r\n                                     GROUP BY     T.NAME, S.NAME, P.ROWS"+
							    "\r\n                                         )T"+
							    "\r\n                                         ON T.SCHEMANAME = 'DBO' AND T.TABLENAME = M.TABLE_NAME"+
							    "\r\n                                         WHERE ROWS > 0"+
							    "\r\n                                         ORDER BY ROWS DESC";                              

                            break;
                        // Lists SQL Server Agent jobs from msdb with category, owner, schedule
                        // description, average run time and next run. A job with several schedules
                        // appears once per schedule. A job with none appears once, with SCHEDULED
                        // 'No' and empty schedule texts from the CASE ELSE branches. {0} filters
                        // the outer column names after WHERE 1=1, for example JOB_NAME or ENABLED.
                        case 8:
                        // For weekly schedules, freq_interval is a day bitmask. The value 42 =
                        // 2+8+32 yields 'Monday, Wednesday, Friday, ', and LEFT with LEN()-1 drops
                        // the last comma, because LEN ignores the trailing space. Times are HHMMSS
                        // integers: 93000 is padded to 093000, and STUFF inserts colons at
                        // position 5 and then 3, giving 09:30:00. run_duration has the same
                        // layout, so 13045 means 3600 + 1800 + 45 = 5445 seconds. Only step_id 0
                        // rows feed the average. A next_run_date of 0 becomes 1900-01-01.
                        sSQL ="SELECT JOB_NAME	,CATEGORY,OWNER,ENABLED,SCHEDULED,DESCRIPTION,OCCURS,OCCURS_DETAIL,FREQUENCY,AVG_DURATION_IN_SEC,NEXT_RUN_DATE"+
                    "\r\n                    FROM ("+
                    "\r\n                    SELECT	 [JOB_NAME] = [jobs].[name]"+
		            "\r\n		            ,[CATEGORY] = [categories].[name]"+
		            "\r\n		            ,[OWNER] = SUSER_SNAME([jobs].[owner_sid])"+
		            "\r\n		            ,[ENABLED] = CASE [jobs].[enabled] WHEN 1 THEN 'Yes' ELSE 'No' END"+
		            "\r\n		            ,[SCHEDULED] = CASE [schedule].[enabled] WHEN 1 THEN 'Yes' ELSE 'No' END"+
		            "\r\n		            ,[DESCRIPTION] = [jobs].[description]"+
		            "\r\n		            ,[OCCURS] = "+
					"\r\n			            CASE [schedule].[freq_type]"+
					"\r\n				            WHEN   1 THEN 'Once'"+
					"\r\n				            WHEN   4 THEN 'Daily'"+
					"\r\n				            WHEN   8 THEN 'Weekly'"+
					"\r\n				            WHEN  16 THEN 'Monthly'"+
					"\r\n				            WHEN  32 THEN 'Monthly relative'"+
					"\r\n				            WHEN  64 THEN 'When SQL Server Agent starts'"+
					"\r\n				            WHEN 128 THEN 'Start whenever the CPU(s) become idle' "+
					"\r\n				            ELSE ''"+
					"\r\n			            END"+
		            "\r\n		            ,[OCCURS_DETAIL] = "+
					"\r\n			            CASE [schedule].[freq_type]"+
					"\r\n				            WHEN   1 THEN 'O'"+
					"\r\n				            WHEN   4 THEN 'Every ' + CONVERT(VARCHAR, [schedule].[freq_interval]) + ' day(s)'"+
					"\r\n				            WHEN   8 THEN 'Every ' + CONVERT(VARCHAR, [schedule].[freq_recurrence_factor]) + ' weeks(s) on ' + "+
						"\r\n					            LEFT("+
						"\r\n						            CASE WHEN [schedule].[freq_interval] &  1 =  1 THEN 'Sunday, '    ELSE '' END + "+
						"\r\n						            CASE WHEN [schedule].[freq_interval] &  2 =  2 THEN 'Monday, '    ELSE '' END + "+
						"\r\n						            CASE WHEN [schedule].[freq_interval] &  4 =  4 THEN 'Tuesday, '   ELSE '' END + "+
						"\r\n						            CASE WHEN [schedule].[freq_interval] &  8 =  8 THEN 'Wednesday, ' ELSE '' END + "+
						"\r\n						            CASE WHEN [schedule].[freq_interval] & 16 = 16 THEN 'Thursday, '  ELSE '' END + "+
						"\r\n						            CASE WHEN [schedule].[freq_interval] & 32 = 32 THEN 'Friday, '    ELSE '' END + "+
						"\r\n						            CASE WHEN [schedule].[freq_interval] & 64 = 64 THEN 'Saturday, '  ELSE '' END , "+
						"\r\n						            LEN("+
						"\r\n								            CASE WHEN [schedule].[freq_interval] &  1 =  1 THEN 'Sunday, '    ELSE '' END + "+
						"\r\n								            CASE WHEN [schedule].[freq_interval] &  2 =  2 THEN 'Monday, '    ELSE '' END + "+
						"\r\n								            CASE WHEN [schedule].[freq_interval] &  4 =  4 THEN 'Tuesday, '   ELSE '' END + "+
						"\r\n								            CASE WHEN [schedule].[freq_interval] &  8 =  8 THEN 'Wednesday, ' ELSE '' END + "+
						"\r\n								            CASE WHEN [schedule].[freq_interval] & 16 = 16 THEN 'Thursday, '  ELSE '' END + "+
						"\r\n								            CASE WHEN [schedule].[freq_interval] & 32 = 32 THEN 'Friday, '    ELSE '' END + "+
						"\r\n								            CASE WHEN [schedule].[freq_interval] & 64 = 64 THEN 'Saturday, '  ELSE '' END "+
						"\r\n							            ) - 1"+
						"\r\n					            )"+
					"\r\n				            WHEN  16 THEN 'Day ' + CONVERT(VARCHAR, [schedule].[freq_interval]) + ' of every ' + CONVERT(VARCHAR, [schedule].[freq_recurrence_factor]) + ' month(s)'"+
					"\r\n				            WHEN  32 THEN 'The ' + "+
						"\r\n					            CASE [schedule].[freq_relative_interval]"+
						"\r\n						            WHEN  1 THEN 'First'"+
						"\r\n						            WHEN  2 THEN 'Second'"+
						"\r\n						            WHEN  4 THEN 'Third'"+
						"\r\n						            WHEN  8 THEN 'Fourth'"+
						"\r\n						            WHEN 16 THEN 'Last' "+
						"\r\n					            END +"+
						"\r\n					            CASE [schedule].[freq_interval]"+
						"\r\n						            WHEN  1 THEN ' Sunday'"+
						"\r\n						            WHEN  2 THEN ' Monday'"+
						"\r\n						            WHEN  3 THEN ' Tuesday'"+
						"\r\n						            WHEN  4 THEN ' Wednesday'"+
						"\r\n						            WHEN  5 THEN ' Thursday'"+
						"\r\n						            WHEN  6 THEN ' Friday'"+
						"\r\n						            WHEN  7 THEN ' Saturday'"+
						"\r\n						            WHEN  8 THEN ' Day'"+
						"\r\n						            WHEN  9 THEN ' Weekday'"+
						"\r\n						            WHEN 10 THEN ' Weekend Day' "+
						"\r\n					            END + ' of every ' + CONVERT(VARCHAR, [schedule].[freq_recurrence_factor]) + ' month(s)' "+
					"\r\n				            ELSE ''"+
					"\r\n			            END"+
		            "\r\n		            ,[FREQUENCY] = "+
					"\r\n			            CASE [schedule].[freq_subday_type]"+
					"\r\n				            WHEN 1 THEN 'Occurs once at ' + "+
						"\r\n						            STUFF(STUFF(RIGHT('000000' + CONVERT(VARCHAR(8), [schedule].[active_start_time]), 6), 5, 0, ':'), 3, 0, ':')"+
					"\r\n				            WHEN 2 THEN 'Occurs every ' + "+
						"\r\n						            CONVERT(VARCHAR, [schedule].[freq_subday_interval]) + ' Seconds(s) between ' + "+
						"\r\n						            STUFF(STUFF(RIGHT('000000' + CONVERT(VARCHAR(8), [schedule].[active_start_time]), 6), 5, 0, ':'), 3, 0, ':') + ' and ' + "+
						"\r\n						            STUFF(STUFF(RIGHT('000000' + CONVERT(VARCHAR(8), [schedule].[active_end_time]), 6), 5, 0, ':'), 3, 0, ':')"+
					"\r\n				            WHEN 4 THEN 'Occurs every ' + "+
						"\r\n						            CONVERT(VARCHAR, [schedule].[freq_subday_interval]) + ' Minute(s) between ' + "+
						"\r\n						            STUFF(STUFF(RIGHT('000000' + CONVERT(VARCHAR(8), [schedule].[active_start_time]), 6), 5, 0, ':'), 3, 0, ':') + ' and ' + "+
						"\r\n						            STUFF(STUFF(RIGHT('000000' + CONVERT(VARCHAR(8), [schedule].[active_end_time]), 6), 5, 0, ':'), 3, 0, ':')"+
					"\r\n				            WHEN 8 THEN 'Occurs every ' + "+
						"\r\n						            CONVERT(VARCHAR, [schedule].[freq_subday_interval]) + ' Hour(s) between ' + "+
						"\r\n						            STUFF(STUFF(RIGHT('000000' + CONVERT(VARCHAR(8), [schedule].[active_start_time]), 6), 5, 0, ':'), 3, 0, ':') + ' and ' + "+
						"\r\n						            STUFF(STUFF(RIGHT('000000' + CONVERT(VARCHAR(8), [schedule].[active_end_time]), 6), 5, 0, ':'), 3, 0, ':')"+
					"\r\n				            ELSE ''"+
					"\r\n			            END"+
		            "\r\n		            ,[AVG_DURATION_IN_SEC] = CONVERT(DECIMAL(18, 2), [jobhistory].[AvgDuration])"+
		            "\r\n		            ,[NEXT_RUN_DATE] = "+
					"\r\n			            CASE [jobschedule].[next_run_date]"+
					"\r\n				            WHEN 0 THEN CONVERT(DATETIME, '1900/1/1')"+
					"\r\n				            ELSE CONVERT(DATETIME, CONVERT(CHAR(8), [jobschedule].[next_run_date], 112) + ' ' + "+
						"\r\n					             STUFF(STUFF(RIGHT('000000' + CONVERT(VARCHAR(8), [jobschedule].[next_run_time]), 6), 5, 0, ':'), 3, 0, ':'))"+
					"\r\n			            END"+
                    "\r\n                    FROM	 [msdb].[dbo].[sysjobs] AS [jobs] WITh(NOLOCK) "+
		             "\r\n            LEFT OUTER JOIN [msdb].[dbo].[sysjobschedules] AS [jobschedule] WITh(NOLOCK) "+
		             "\r\n	                ON [jobs].[job_id] = [jobschedule].[job_id] "+
		             "\r\n            LEFT OUTER JOIN [msdb].[dbo].[sysschedules] AS [schedule] WITh(NOLOCK) "+
		             "\r\n	                ON [jobschedule].[schedule_id] = [schedule].[schedule_id] "+
		             "\r\n            INNER JOIN [msdb].[dbo].[syscategories] [categories] WITh(NOLOCK) "+
		             "\r\n	                ON [jobs].[category_id] = [categories].[category_id] "+
		             "\r\n            LEFT OUTER JOIN "+
		             "\r\n	                (	SELECT	 [job_id], [AvgDuration] = (SUM((([run_duration] / 10000 * 3600) + "+
                     "\r\n												                ((([run_duration] % 10000) / 100) * 60) + "+
                     "\r\n												                 ([run_duration] % 10000) % 100)) * 1.0) / COUNT([job_id])"+
		             "\r\n			            FROM	 [msdb].[dbo].[sysjobhistory] WITh(NOLOCK)"+
		             "\r\n			            WHERE	 [step_id] = 0 "+
		             "\r\n			            GROUP BY [job_id]"+
		             "\r\n	                 ) AS [jobhistory] "+
		             "\r\n	                 ON [jobhistory].[job_id] = [jobs].[job_id] "+
		             "\r\n		             )A"+
                    "\r\n                            WHERE 1=1 {0}"+
                    "\r\n                            ";
                    break;
                    // Lists each active activity with its most recent process run. OUTER APPLY
                    // picks the latest row by PROCESS_START. An activity that was never processed
                    // still appears, with NULL process columns.
                    case 9:
                        // PROCESS_START is exposed as PROCESS_DATE. The results text and the file
                        // path come from the same latest run row, so they always describe one run
                        // together.
                        sSQL = "SELECT  RA.ACTIVITY_ID	,RA.ACTIVITY_NAME,RAP.PROCESS_START PROCESS_DATE,RAP.PROCESSED_BY,"+
		                "\r\n                RAP.PROCESS_RESULTS ,RAP.PROCESS_RESULT_FILE_PATH "+
                        "\r\n                FROM RADAR_ACTIVITIES RA "+
			                    "\r\n                    OUTER APPLY"+
			                    "\r\n                    ("+
				                    "\r\n                    SELECT TOP(1) * FROM  RADAR_ACTIVITY_PROCESS WHERE ACTIVITY_ID=RA.ACTIVITY_ID"+
				                    "\r\n                    ORDER BY PROCESS_START DESC"+
			                    "\r\n                    )"+
			                    "\r\n                    RAP"+
			             "\r\n                WHERE RA.IS_ACTIVE=1";
                        break;
                    // Returns a row only when the login of the current session is a member of the
                    // fixed sysadmin server role. An empty result means it is not, so the row
                    // count alone answers the permission question.
                    case 10:
                        // The current login is found in master.dbo.sysprocesses by matching
                        // @@SPID, the id of this session. The inner join to sysdatabases requires
                        // the session's dbid to exist there before the login name counts.
                        sSQL = "SELECT   MEMBER.NAME AS DB_USER  , ROLE.NAME AS ROLENAME"+
                        "\r\n                        FROM SYS.SERVER_ROLE_MEMBERS  "+
                        "\r\n                        INNER JOIN SYS.SERVER_PRINCIPALS AS ROLE  "+
                        "\r\n                            ON SYS.SERVER_ROLE_MEMBERS.ROLE_PRINCIPAL_ID = ROLE.PRINCIPAL_ID  "+
                        "\r\n                        INNER JOIN SYS.SERVER_PRINCIPALS AS MEMBER  "+
                        "\r\n                            ON SYS.SERVER_ROLE_MEMBERS.MEMBER_PRINCIPAL_ID = MEMBER.PRINCIPAL_ID"+
                        "\r\n                        WHERE MEMBER.NAME IN("+
                        "\r\n                        SELECT  LOGINAME [LOGIN]  "+
                        "\r\n                        FROM MASTER.DBO.SYSPROCESSES SP "+
                        "\r\n                        INNER JOIN MASTER.DBO.SYSDATABASES SD ON SP.DBID = SD.DBID "+
                        "\r\n                        WHERE @@SPID=SPID"+
                        "\r\n                        ) and ROLE.NAME='sysadmin'";
                        break;
                
                    // Returns deadlock history from the event_file target of the extended events
                    // session created by index 4001. In the derived table S, RID keeps each
                    // event's sequence number, while the outer Slno is renumbered within its own
                    // partition and is always 1. DATABASE_ID, client, host, isolation level,
                    // procedure and priority come from the first process node of each event.
                    // DATABASE_NAME is NULL when that id matches no database. {0} adds AND
                    // conditions after WHERE 1=1.
                    case 11:
                        sSQL = "\r\n                        DECLARE @PATH NVARCHAR(MAX)"+
                        "\r\n                        set @PATH=("+
                        "\r\n                        select a.value('(EventFileTarget/File/@name)[1]', 'nvarchar(4000)') from("+
                        "\r\n                        SELECT CAST(xet.target_data as xml) a"+
                        "\r\n                        FROM sys.dm_xe_session_targets xet  "+
                        "\r\n                        JOIN sys.dm_xe_sessions xe ON (xe.address = xet.event_session_address)  "+
                        "\r\n                        WHERE xe.name = 'WrenchHealthSession'  and target_name='event_file'"+
                        "\r\n                        )A"+
                        "\r\n                        )"+
                        "\r\n                        IF  @PATH IS NOT NULL"+
                        "\r\n                        SELECT "+
                        "\r\n                        @PATH  as DIRECTORY,"+
                        "\r\n                        ("+
                        "\r\n                        SELECT '"+
                        "\r\n                        /*'+cast(RID as varchar(500))+				"+
                        "\r\n                        +CASE WHEN "+
                        "\r\n                        CAST(ROW_NUMBER () OVER(PARTITION BY Slno ORDER BY Slno) AS nvarchar(50))=1 THEN 'VICTIM'"+
                        "\r\n                        ELSE 'Assailant' END"+
                        "\r\n                        +'		Execution_Time: '+CAST(Execution_Time AS nvarchar(max))+'*/'+"+
                        "\r\n                        RTRIM(LTRIM(COALESCE([Table].[Column].value('inputbuf[1]', 'NVARCHAR(MAX)'),'')))+'					' "+
                        "\r\n                        FROM "+
                        "\r\n                        xmldata.nodes('/ deadlock / process-list/ process  ') as [Table]([Column])"+
                        "\r\n                        FOR XML PATH(''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)' "+
                        "\r\n                        ) AS DEAD_LOCK_QUERIES"+
                        "\r\n                        , db.name as DATABASE_NAME"+
                            "\r\n                        , xmldata.value('(/ deadlock / process-list/ process/@currentdb)[1]', 'int')  as DATABASE_ID"+
						"\r\n                        , xmldata.value('(/ deadlock / process-list/ process/@clientapp)[1]', 'nvarchar(max)')  as CLIENT_APPLICATION"+
						"\r\n                        , xmldata.value('(/ deadlock / process-list/ process/@hostname)[1]', 'nvarchar(max)')  as SERVER_NAME"+
						"\r\n                        , xmldata.value('(/ deadlock / process-list/ process/@isolationlevel)[1]', 'nvarchar(max)')  as ISOLATION_LEVEL"+
						"\r\n                        , xmldata.value('(/ deadlock / process-list/ process/executionStack/frame/@procname)[1]', 'nvarchar(max)')  as PROC_NAME"+
						"\r\n                        , xmldata.value('(/ deadlock / process-list/ process/@taskpriority)[1]', 'nvarchar(max)')  as TASK_PRIORITY"+
					   "\r\n                        , XMLDATA "+
					   "\r\n                        FROM "+
                        "\r\n                        ("+
                        "\r\n                        SELECT ROW_NUMBER () OVER(PARTITION BY Slno ORDER BY Slno) Slno ,xmldata AS xmldata,Execution_Time ,Slno as RID"+
                        "\r\n                        FROM("+
                        "\r\n	                        SELECT Row_NUmber()over(order by (select 0)) as Slno,"+
                        "\r\n	                        CONVERT(xml, event_data).query('/event/data/value/child::*') AS xmldata,"+
                        "\r\n	                        CONVERT(xml, event_data).value('(event[@name=\"xml_deadlock_report\"]/@timestamp)[1]','datetime') as Execution_Time"+
                        "\r\n                            FROM"+
                        "\r\n                            sys.fn_xe_file_target_read_file(@PATH, null, null, null)"+
                        "\r\n                            WHERE object_name like 'xml_deadlock_report'"+
                        "\r\n                            )A"+
                        "\r\n                        )S"+
                            "\r\n                        left join sys.databases DB   on  Db.database_id = xmldata.value('(/ deadlock / process-list/ process/@currentdb)[1]', 'int')"+
                            "\r\n                        WHERE 1=1 {0}"+
                            "\r\n                        ";
                        break;
                    // Compares free space on the drive that holds the database's data file with
                    // the size of the database, both in GB.
                    case 12:

                        // The drive is the first character of a data file path, so D:\Data\x.mdf
                        // gives D. With several data files, SELECT @var = keeps the value from the
                        // last row read. xp_fixeddrives reports free megabytes per drive letter,
                        // so 51200 becomes FREE_GB 50.0. File size is counted in 8 KB pages:
                        // size/128.0 gives MB (131072 pages give 1024 MB), and /1024.0 gives GB,
                        // summed over every file except the log (type 1). A path that does not
                        // start with a drive letter matches no drive row and returns nothing.
                        sSQL = "DECLARE @DB_DRIVE NVARCHAR(100)"+
                                "\r\n                        SELECT @DB_DRIVE= LEFT(physical_name,1) FROM sys.database_files  WHERE type=0"+
                                "\r\n                        DECLARE @TABLE TABLE (DRIVE NVARCHAR(10), MB_FREE INT)"+
                                "\r\n                        INSERT INTO @TABLE"+
                                "\r\n                        exec master.dbo.xp_fixeddrives "+
                                "\r\n                        SELECT DRIVE,MB_FREE/1024.0 as FREE_GB,(SELECT sum(size/128.0) FROM sys.database_files  WHERE type<>1)/1024.0 as DB_SIZE_GB"+
                                "\r\n                         FROM @TABLE WHERE DRIVE=@DB_DRIVE";
                        break;
                        // Lists missing index suggestions the optimizer has recorded for the
                        // current database, most sought first, with the columns proposed for
                        // equality, inequality and include lists. SL_NO follows the same
                        // USER_SEEKS order as the rows. {0} adds AND conditions after the DB_ID()
                        // filter. These DMVs hold only what was gathered since the server last
                        // started.
                        case 13:
                        sSQL = "SELECT ROW_NUMBER () OVER(ORDER BY USER_SEEKS DESC) AS SL_NO,"+
				        "\r\n	                        databases.name AS [DATABASE_NAME],"+
				        "\r\n	                        dm_db_missing_index_details.statement AS TABLE_NAME,"+
				        "\r\n	                        dm_db_missing_index_details.EQUALITY_COLUMNS,"+
				        "\r\n	                        dm_db_missing_index_details.INEQUALITY_COLUMNS,"+
				        "\r\n	                        dm_db_missing_index_details.Included_Columns AS INCLUDE_COLUMNS,"+
				        "\r\n	                        dm_db_missing_index_group_stats.LAST_USER_SEEK,"+
				        "\r\n	                        dm_db_missing_index_group_stats.AVG_TOTAL_USER_COST,"+
				        "\r\n	                        dm_db_missing_index_group_stats.AVG_USER_IMPACT,"+
				        "\r\n	                        dm_db_missing_index_group_stats.USER_SEEKS"+
                        "\r\n                        FROM sys.dm_db_missing_index_groups"+
                        "\r\n                        INNER JOIN sys.dm_db_missing_index_group_stats"+
                        "\r\n                        ON dm_db_missing_index_group_stats.group_handle = dm_db_missing_index_groups.index_group_handle"+
                        "\r\n                        INNER JOIN sys.dm_db_missing_index_details"+
                        "\r\n                        ON dm_db_missing_index_groups.index_handle = dm_db_missing_index_details.index_handle"+
                        "\r\n                        INNER JOIN sys.databases"+
                        "\r\n                        ON databases.database_id = dm_db_missing_index_details.database_id"+
                        "\r\n                        WHERE  databases.database_id=DB_ID() {0} "+
                        "\r\n                        ORDER BY  USER_SEEKS DESC";
                        break;
                        // Lists tables in the current database that have no primary key, with row
                        // count, total size and creation date, largest first.
                        case 14:
                                    // The left join to sys.indexes on is_primary_key = 1 keeps
                                    // only the tables where no such index exists. Sizes are summed
                                    // over every index, partition and allocation unit of a table.
                                    // Pages are 8 KB, so 1280 total pages give 10240 KB, and 10240
                                    // / 1024.00 = 10.00 MB after rounding to two places. The two
                                    // halves join on both table and schema name. {0} filters the
                                    // outer column names after WHERE 1=1.
                                    sSQL ="SELECT TABLE_NAME,	SCHEMA_NAME,	ROWS,	TOTAL_SPACE_MB	,CREATE_DATE  FROM ("+
                                    "\r\n                        SELECT  A.TABLE_NAME,B.SchemaName SCHEMA_NAME,"+
                                    "\r\n                        B.rows AS ROWS, B.TotalSpaceMB TOTAL_SPACE_MB,A.CREATE_DATE"+
                                    "\r\n                        FROM"+
                                    "\r\n                        ("+
                                    "\r\n                        select schema_name(tab.schema_id) as [schema_name], "+
                                    "\r\n                            tab.[name] as table_name,TAB.CREATE_DATE"+
                                    "\r\n                        from sys.tables tab"+
                                    "\r\n                            left outer join sys.indexes pk"+
                                    "\r\n                                on tab.object_id = pk.object_id "+
                                    "\r\n                                and pk.is_primary_key = 1"+
                                    "\r\n                        where pk.object_id is null"+
                                    "\r\n                        )"+
                                    "\r\n                        A"+
                                    "\r\n                        INNER JOIN "+
                                    "\r\n                        ("+
                                    "\r\n                        SELECT "+
                                    "\r\n                            t.NAME AS TableName,"+
                                    "\r\n                            s.Name AS SchemaName,"+
                                    "\r\n                            p.rows,"+
                                    "\r\n                            SUM(a.total_pages) * 8 AS TotalSpaceKB, "+
                                    "\r\n                            CAST(ROUND(((SUM(a.total_pages) * 8) / 1024.00), 2) AS NUMERIC(36, 2)) AS TotalSpaceMB,"+
                                    "\r\n                            SUM(a.used_pages) * 8 AS UsedSpaceKB, "+
                                    "\r\n                            CAST(ROUND(((SUM(a.used_pages) * 8) / 1024.00), 2) AS NUMERIC(36, 2)) AS UsedSpaceMB, "+
                                    "\r\n                            (SUM(a.total_pages) - SUM(a.used_pages)) * 8 AS UnusedSpaceKB,"+
                                    "\r\n                            CAST(ROUND(((SUM(a.total_pages) - SUM(a.used_pages)) * 8) / 1024.00, 2) AS NUMERIC(36, 2)) AS UnusedSpaceMB"+
                                    "\r\n                        FROM "+
                                    "\r\n                            sys.tables t"+
                                    "\r\n                        INNER JOIN      "+
                                    "\r\n                            sys.indexes i ON t.OBJECT_ID = i.object_id"+
                                    "\r\n                        INNER JOIN "+
                                    "\r\n                            sys.partitions p ON i.object_id = p.OBJECT_ID AND i.index_id = p.index_id"+
                                    "\r\n                        INNER JOIN "+
                                    "\r\n                            sys.allocation_units a ON p.partition_id = a.container_id"+
                                    "\r\n                        LEFT OUTER JOIN "+
                                    "\r\n                            sys.schemas s ON t.schema_id = s.schema_id"+
                                    "\r\n                        WHERE "+
                                    "\r\n                            t.NAME NOT LIKE 'dt%' "+
                                    "\r\n                            AND t.is_ms_shipped = 0"+
                                    "\r\n                            AND i.OBJECT_ID > 255 "+
                                    "\r\n                        GROUP BY "+
                                    "\r\n                            t.Name, s.Name, p.Rows"+
                                    "\r\n                        )"+
                                    "\r\n                        B"+
                                    "\r\n                        ON A.table_name=B.TableName"+
                                    "\r\n                         AND A.schema_name=B.SchemaName "+
							        "\r\n						 )A"+
							        "\r\n						 WHERE 1=1 {0}"+
                                    "\r\n                         ORDER BY TOTAL_SPACE_MB DESC";

                            break;
                        // Returns the activities that are due. Each must have ACTIVITY_MODE 2 and
                        // IS_ACTIVE 1, and one interval must have passed since LAST_PROCESSED_ON.
                        // PROCESS_INTERVAL 2, 3, 4 and 5 select a day, a week, a month and a year,
                        // as the inline comments mark.
                        case 15:
                            // A never-processed activity has a NULL LAST_PROCESSED_ON, which
                            // ISNULL replaces with 1 January 1900, so it is due at once. For
                            // example, a weekly activity last processed on the 10th at 08:00 is
                            // returned from just after the 17th at 08:00. {0} is appended to all
                            // four branches, so the same condition text must be valid in each.
                            // UNION also drops duplicate rows. Any other PROCESS_INTERVAL value
                            // matches no branch and is never returned.
                            sSQL = "/*Daily=2*/"+
                                    "\r\n                        SELECT ACTIVITY_ID,	ACTIVITY_NAME FROM RADAR_ACTIVITIES WHERE ACTIVITY_MODE=2" +
                                    " \r\n                            AND PROCESS_INTERVAL=2" +
                                    " AND GETDATE()> DATEADD(DD,1,ISNULL(LAST_PROCESSED_ON,'01-01-1900'))"+
                                    "\r\n                            AND IS_ACTIVE=1 {0}"+
                                    "\r\n                        UNION "+
                                    "\r\n                        /*Weekly=3*/"+
                                    "\r\n                        SELECT ACTIVITY_ID,	ACTIVITY_NAME FROM RADAR_ACTIVITIES WHERE ACTIVITY_MODE=2" +
                                    " \r\n                            AND PROCESS_INTERVAL=3" +
                                    " AND GETDATE()> DATEADD(WEEK,1,ISNULL(LAST_PROCESSED_ON,'01-01-1900'))" +
                                    "\r\n                            AND IS_ACTIVE=1 {0}"+
                                    "\r\n                        UNION "+
                                    "\r\n                        /*Monthly=4*/"+
                                    "\r\n                        SELECT ACTIVITY_ID,	ACTIVITY_NAME FROM RADAR_ACTIVITIES WHERE ACTIVITY_MODE=2" +
                                    " \r\n                            AND PROCESS_INTERVAL=4" +
                                    " AND GETDATE()> DATEADD(MONTH,1,ISNULL(LAST_PROCESSED_ON,'01-01-1900'))" +
                                    "\r\n                            AND IS_ACTIVE=1 {0}"+
                                    "\r\n                        UNION "+
                                    "\r\n                        /*Yearly=5*/"+
                                    "\r\n                        SELECT ACTIVITY_ID,	ACTIVITY_NAME FROM RADAR_ACTIVITIES WHERE ACTIVITY_MODE=2" +
                                    " \r\n                            AND PROCESS_INTERVAL=5" +
                                    " AND GETDATE()> DATEADD(YEAR,1,ISNULL(LAST_PROCESSED_ON,'01-01-1900'))" +
                                    "\r\n                            AND IS_ACTIVE=1 {0}";
                            break;
                        // Returns the full settings of one active activity. {0} is the ACTIVITY_ID
                        // value; an inactive or unknown id yields no row.
                        case 16:
                            sSQL = "SELECT "+
                            "\r\n                        ACTIVITY_ID	,ACTIVITY_NAME	,ACTIVITY_TYPE	,ACTIVITY_MODE	,IS_ACTIVE	,PROCESS_INTERVAL	,IS_APPLICABLE_IN_AZURE	,"+
                            "\r\n                        DB_SECURITY_LEVEL	,PROCESS_DUE_DATE	,PROCESS_START_TIME	,EMAIL_ID	,LAST_PROCESSED_ON"+
                            "\r\n                        FROM RADAR_ACTIVITIES WHERE IS_ACTIVE=1 AND ACTIVITY_ID={0}";
                            break;
                        // Reports the status of globally enabled trace flags, and whether the
                        // extended events session defined by index 4001 exists.
                        case 17:
                            // DBCC TRACESTATUS output is captured into @TRES through INSERT ...
                            // EXEC. Each captured row then gets CONFIG_EXIST, which is 1 when
                            // sys.server_event_sessions holds the session name and 0 otherwise,
                            // and so repeats on every row. Only the status column is returned, not
                            // the flag number. When @TRES is empty, the OUTER APPLY has no left
                            // rows and the result has none either.
                            sSQL = "DECLARE @TRES TABLE( TraceFlag INT,	Status	INT,Global	INT,Session INT)"+
                                    "\r\n                        INSERT INTO @TRES"+
                                    "\r\n                        EXEC(N'DBCC TRACESTATUS')"+
                                    "\r\n                        SELECT STATUS AS TRACE_STATUS  , CONFIG_EXIST  FROM @TRES M"+
                                    "\r\n                        OUTER APPLY"+
                                    "\r\n                        ("+
                                    "\r\n	                        SELECT "+
                                    "\r\n	                        ISNULL((SELECT  1  FROM  SYS.SERVER_EVENT_SESSIONS ES  WHERE ES.NAME = 'WrenchHealthSession'),0)"+
                                    "\r\n	                        AS CONFIG_EXIST"+
                                    "\r\n                        )"+
                                    "\r\n                        CE";
                            break;
                        // Returns every activity, active or not, with the same columns in the same
                        // order as index 16.
                        case 18:
                            sSQL ="SELECT "+
                            "\r\n                        ACTIVITY_ID	,ACTIVITY_NAME	,ACTIVITY_TYPE	,ACTIVITY_MODE	,IS_ACTIVE	,PROCESS_INTERVAL	,IS_APPLICABLE_IN_AZURE	,"+
                            "\r\n                        DB_SECURITY_LEVEL	,PROCESS_DUE_DATE	,PROCESS_START_TIME	,EMAIL_ID	,LAST_PROCESSED_ON"+
                            "\r\n                        FROM RADAR_ACTIVITIES";
                            break;
                        // Returns the 30 cached statements with the highest average elapsed time,
                        // with their read, write, worker time, grant and thread figures and their
                        // statement text.
                        case 19:
                            // AVG_ELAPSED_TIME is TOTAL_ELAPSED_TIME divided by EXECUTION_COUNT,
                            // in the DMV's own time units. STATEMENT_TEXT uses byte offsets into
                            // Unicode text. For example, start 100 and end 300 give start
                            // character 51 and length (300-100)/2+1 = 101. An end offset of -1
                            // uses the DATALENGTH of the whole text instead. The grant columns are
                            // converted from KB to MB by /1024.0.
                            sSQL = "SELECT TOP(30) "+
                            "\r\n                        CREATION_TIME ,LAST_EXECUTION_TIME ,TOTAL_PHYSICAL_READS  ,TOTAL_LOGICAL_READS,TOTAL_LOGICAL_WRITES"+
                            "\r\n                        , EXECUTION_COUNT, TOTAL_WORKER_TIME, TOTAL_ELAPSED_TIME, TOTAL_ELAPSED_TIME / EXECUTION_COUNT AVG_ELAPSED_TIME,MAX_ROWS,MAX_DOP,"+
                            "\r\n                        MAX_GRANT_KB/1024.0 MAX_GRANT_MB, MAX_USED_GRANT_KB/1024.0 MAX_USED_GRANT_MB ,MAX_USED_THREADS "+
                            "\r\n                        ,SUBSTRING(ST.TEXT, (QS.STATEMENT_START_OFFSET/2) + 1,"+
                            "\r\n                        ((CASE STATEMENT_END_OFFSET WHEN -1 THEN DATALENGTH(ST.TEXT)"+
                            "\r\n                                  ELSE QS.STATEMENT_END_OFFSET END - QS.STATEMENT_START_OFFSET)/2) + 1) AS STATEMENT_TEXT"+
                            "\r\n                        FROM sys.dm_exec_query_stats AS QS"+
                            "\r\n                        CROSS APPLY sys.dm_exec_sql_text(qs.sql_handle) ST"+
                            "\r\n                        ORDER BY TOTAL_ELAPSED_TIME / EXECUTION_COUNT DESC";
                            break;
                        case 20:
                            sSQL ="";
                            break;
                        case 21:
                            sSQL = "";
                            break;
                        // These are UPDATE templates. {0} is the complete SET list, for example
                        // PROCESS_RESULTS = 'text', PROCESSED_BY = 'name'. {1} is the numeric key
                        // value.
                        case 1001:
                            // Targets a single run row through its RADAR_PROCESS_ID.
                            sSQL = "UPDATE RADAR_ACTIVITY_PROCESS SET {0} WHERE RADAR_PROCESS_ID = {1}";
                            break;
                        // {2} follows the ACTIVITY_ID condition directly, so it must begin with
                        // AND or be empty. When it is empty, every process row of that activity is
                        // updated.
                        case 1002:
                            sSQL = "UPDATE RADAR_ACTIVITY_PROCESS SET {0} WHERE ACTIVITY_ID = {1} {2}";
                            break;
                        // Writing LAST_PROCESSED_ON through this template is what moves an
                        // activity out of the due list of index 15 until its next interval has
                        // passed.
                        case 1003:
                            sSQL = "UPDATE RADAR_ACTIVITIES SET {0} WHERE ACTIVITY_ID = {1}";
                            break;
                        // Enables deadlock capture in three steps. Trace flag 1222 is switched on
                        // for all sessions (-1). The extended events session is created when no
                        // definition with that name exists. It is then started when it is not
                        // running. Each step checks first, so running the script again still
                        // leaves exactly one session.
                        case 4001:
                            // The event_file target writes files of up to 5 MB and keeps 4
                            // rollover files, and the ring_buffer holds up to 1000 events in
                            // memory. STARTUP_STATE=ON starts the session again whenever the
                            // server restarts. The file name has no folder, so the server places
                            // it in its default log directory. Index 11 reads the resolved path
                            // back from target_data.
                            sSQL = "\r\n                    dbcc traceon(1222,-1)                    "+
                                "\r\n                    IF NOT EXISTS (SELECT   ES.NAME FROM  SYS.SERVER_EVENT_SESSIONS ES  WHERE ES.NAME = 'WrenchHealthSession')"+
                                "\r\n                    begin "+
                                "\r\n                    CREATE EVENT SESSION [WrenchHealthSession] ON SERVER "+
                                "\r\n                    ADD EVENT sqlserver.xml_deadlock_report"+
                                "\r\n                    ADD TARGET package0.event_file(SET filename=N'wrench_system_health.xel',max_file_size=(5),max_rollover_files=(4)),"+
                                "\r\n                    ADD TARGET package0.ring_buffer(SET max_events_limit=(1000),max_memory=(4096))"+
                                "\r\n                    WITH (MAX_MEMORY=4096 KB,EVENT_RETENTION_MODE=ALLOW_SINGLE_EVENT_LOSS,MAX_DISPATCH_LATENCY=120 SECONDS,MAX_EVENT_SIZE=0 KB,MEMORY_PARTITION_MODE=NONE,"+
                                "\r\n                    TRACK_CAUSALITY=OFF,STARTUP_STATE=ON)"+
                                "\r\n                    end                     "+
                                "\r\n                    IF NOT EXISTS (SELECT   ES.NAME FROM SYS.DM_XE_SESSIONS RS INNER  JOIN SYS.SERVER_EVENT_SESSIONS ES ON RS.NAME = ES.NAME WHERE ES.NAME = 'WrenchHealthSession')"+
                                "\r\n                    begin "+
                                "\r\n                    ALTER EVENT SESSION [WrenchHealthSession] ON SERVER  STATE=START"+
                                "\r\n                    end"+
                                "\r\n                    ";
                            break;
                         // Reverses index 4001. It drops the session definition when it exists,
                         // which also stops the session, then turns trace flag 1222 off globally.
                         // Event files already written stay on disk.
                         case 4002:
                            // Only the DROP is governed by the IF. DBCC TRACEOFF runs even when no
                            // session existed.
                            sSQL = "if exists (SELECT  1  FROM  SYS.SERVER_EVENT_SESSIONS ES  WHERE ES.NAME = 'WrenchHealthSession')"+
                                    "\r\n                    DROP EVENT SESSION [WrenchHealthSession] ON SERVER "+
                                    "\r\n                    DBCC TRACEOFF(1222,-1)";
                            break;

                }
            }
            finally
            {
            }
                // Returns the text chosen by the switch, or the empty initial value when no case
                // matched, without substituting any placeholders.
                return sSQL;
        }
    }
}
