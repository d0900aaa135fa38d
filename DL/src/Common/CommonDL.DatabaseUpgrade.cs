/*
 * Brings a local database schema up to the application's version and supplies the small
 * data-access queries used by the business layer. The upgrade method compares the stored database
 * version with a series of thresholds and, for each one the database is below, runs guarded DDL
 * and seed statements one batch at a time. When all of them are done it writes the new version
 * number. The remaining methods build SQL text, run it through SQLFunctions and return a
 * DataTable, a scalar or nothing. All of them use the ValveSunit connection except the
 * packing-price lookup, which uses CommonData. String values are passed through EscapeSqlValue
 * before they go inside quotes.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Shared;
using static Shared.CommonShared;

namespace DL.Common
{
   public static partial class CommonDL
   {
      #region Upgrade DataBase
      /// <summary>
      /// The version blocks are cumulative and not exclusive, so every block whose threshold is
      /// above DbVersion runs, in file order. For example, with DbVersion 1000003 and AppVersion
      /// 1000007, the first two blocks are skipped and the three blocks for 1000004, 1000005 and
      /// 1000007 run before the version row is updated. Each block adds columns and tables only
      /// when they are missing, so running a block a second time does not fail on objects that
      /// already exist.
      /// </summary>
      public static void checkExistColumnsAndUpdate(int DbVersion, int AppVersion)
      {
         string sqlString = string.Empty;

         //Added during 1.oi release
         if (DbVersion < 1000001)
         {
            //Select BTO ,ETO,BTC and ETC

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='totalTorque')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add totalTorque [decimal](18, 7) NULL " +
                        "end";

            // The INFORMATION_SCHEMA check turns the ALTER into a no-op when the column already
            // exists. Without it, a database that already has the column would make the batch
            // fail. The column is nullable, so existing ActuatorSizing rows get NULL and need no
            // backfill.
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            // Each column is added in its own call and its own batch, so one existing column does
            // not stop the others from being checked.
            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='FrequencyFactorID')" +
                            "begin " +
                            "ALTER TABLE ActuatorSizing " +
                            "Add FrequencyFactorID int NULL " +
                            "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='ApplicationFactorID')" +
                            "begin " +
                            "ALTER TABLE ActuatorSizing " +
                            "Add ApplicationFactorID int NULL " +
                            "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='BTOValveTorque')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add BTOValveTorque [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='BTOActuatorTorque')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add BTOActuatorTorque [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='BTOAvailableSF')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add BTOAvailableSF [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='ETOValveTorque')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add ETOValveTorque [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='ETOActuatorTorque')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add ETOActuatorTorque [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='ETOAvailableSF')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add ETOAvailableSF [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            // BTC and ETC
            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='BTCValveTorque')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add BTCValveTorque [decimal](18, 7) NULL " +
                        "end";
            // The close-direction columns follow the same pattern as the open-direction ones.
            // decimal(18, 7) keeps 7 digits after the point and so allows at most 11 before it.
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='BTCActuatorTorque')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add BTCActuatorTorque [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='BTCAvailableSF')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add BTCAvailableSF [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;


            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='ETCValveTorque')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add ETCValveTorque [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='ETCActuatorTorque')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add ETCActuatorTorque [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'ActuatorSizing' and COLUMN_NAME ='ETCAvailableSF')" +
                        "begin " +
                        "ALTER TABLE ActuatorSizing " +
                        "Add ETCAvailableSF [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            // Added User Prefrences for  ShowValidSpecvalues
            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'UserPreference' and COLUMN_NAME ='ShowValidSpecvalues')" +
                        "begin " +
                        "ALTER TABLE UserPreference " +
                        "Add ShowValidSpecvalues bit not NULL DEFAULT 0 " +
                        "end";
            // A NOT NULL column can only be added to a table that already has rows if it has a
            // default. SQL Server fills every existing UserPreference row with 0 here.
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            //Add new columns in Calc table for all Calc values  (Added during 1.01 release)
            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'LineItemConditions' and COLUMN_NAME ='MW_CalcManual')" +
                        "begin " +
                        "ALTER TABLE LineItemConditions " +
                        "Add MW_CalcManual [decimal](18, 7) NULL " +
                        "end";
            // The manual-calculation columns on LineItemConditions are nullable, so rows written
            // before this step read as NULL until a value is saved.
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'LineItemConditions' and COLUMN_NAME ='Z_CalcManual')" +
                        "begin " +
                        "ALTER TABLE LineItemConditions " +
                        "Add Z_CalcManual [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'LineItemConditions' and COLUMN_NAME ='InletDensity_CalcManual')" +
                        "begin " +
                        "ALTER TABLE LineItemConditions " +
                        "Add InletDensity_CalcManual [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'LineItemConditions' and COLUMN_NAME ='OutletDensity_CalcManual')" +
                        "begin " +
                        "ALTER TABLE LineItemConditions " +
                        "Add OutletDensity_CalcManual [decimal](18, 7) NULL " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;

            //Update New field Modified Date for  ProjectDate with Values of CreatedDate (Added during 1.0.1 release)
            updateProjectDatetoEnglish();
            updateLineitemDatetoEnglish();

            //Delete the Sizing Data if there are no lineitem  (Added during 1.0.1 Release)
            sqlString = "delete from ActuatorSizing  where ProjectID not in(select distinct ProjectID from LineItem)";
            // This statement has no existence guard and runs every time this block runs. It
            // removes ActuatorSizing rows for any ProjectID that has no row in LineItem. For
            // example, sizing rows for project 12 are deleted when no LineItem has ProjectID 12.
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;


            // Added User Prefrences for  ShowValidSpecvalues (Update ShowValidSpecvalues if last upgrade was done before 1.0.1 Release)
            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'UserPreference' and COLUMN_NAME ='ShowValidSpecvalues')" +
                        "begin " +
                        "ALTER TABLE UserPreference " +
                        "Add ShowValidSpecvalues bit not NULL DEFAULT 0 " +
                        "end";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;
         }

         //Check for 1.0.0.3  (Added during 1.0.2 release)
         if (DbVersion < 1000003)
         {
            //Project Table Changes as per (Added during 1.0.2 release)
            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'Project' and COLUMN_NAME ='PODate')" +
                        "begin " +
                        "Alter table Project " +
                        "Add PODate datetime NULL " +
                         "end";
            // PODate is added as a nullable datetime, so projects that already exist keep no PO
            // date.
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty; 
         }

         //Check for 1.0.0.4  (Added during 1.0.4 release)
         if (DbVersion < 1000004)
         {
            //Create New Tables Industry (Added during 1.0.4 release)
             sqlString = "IF NOT EXISTS (SELECT * FROM sys.objects " +
                           " WHERE object_id = OBJECT_ID(N'[Industry]')) " +
                           "BEGIN " +
                           "   CREATE TABLE [dbo].[Industry]( " +
                           "[IndustryID] [int] NOT NULL, " +
                           "[Active] [bit] NOT NULL DEFAULT ('true'), " +
                           "[Sequence] [int] NOT NULL DEFAULT ((0)), " +
                           "CONSTRAINT [PK_Industry] PRIMARY KEY CLUSTERED " +
                           "(" +
                           "\t[IndustryID] ASC" +
                           ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
                           ") ON [PRIMARY] " +
                           "INSERT [dbo].[Industry] ([IndustryID], [Active], [Sequence]) VALUES (55, 1, 1) " +
                           "INSERT [dbo].[Industry] ([IndustryID], [Active], [Sequence]) VALUES (56, 1, 2) " +
                           "INSERT [dbo].[Industry] ([IndustryID], [Active], [Sequence]) VALUES (57, 1, 3) " +
                           "INSERT [dbo].[Industry] ([IndustryID], [Active], [Sequence]) VALUES (58, 1, 4) " +
                           "INSERT [dbo].[Industry] ([IndustryID], [Active], [Sequence]) VALUES (60, 1, 5) " +
                           "INSERT [dbo].[Industry] ([IndustryID], [Active], [Sequence]) VALUES (8129, 1, 6) " +
                           "INSERT [dbo].[Industry] ([IndustryID], [Active], [Sequence]) VALUES (9999, 1, 7) " +
                           "END";

             // The table creation and its seed inserts share one guarded batch. The seven Industry
             // rows, with Sequence 1 to 7, are inserted only on the run that creates the table,
             // and a table that already exists is left untouched.
             SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
             sqlString = string.Empty;

             //Create New Table Process (Added during 1.0.4 release)
             sqlString = "IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[Process]')) " +
                         "BEGIN   CREATE TABLE [dbo].[Process]([ProcessID] [int] NOT NULL,[IndustryID] [int] NOT NULL,[Active] [bit] NOT NULL DEFAULT ('true'),[Sequence] [int] NOT NULL DEFAULT ((0)), CONSTRAINT [PK_Process] PRIMARY KEY CLUSTERED ([ProcessID] ASC,[IndustryID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (60, 60, 1, 1) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (62, 55, 1, 1) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (62, 57, 1, 1) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (63, 55, 1, 2) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (63, 57, 1, 2) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (64, 55, 1, 3) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (65, 55, 1, 4) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (66, 56, 1, 1) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (67, 56, 1, 2) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (68, 56, 1, 3) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (69, 56, 1, 4) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (70, 56, 1, 5) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (71, 56, 1, 6) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (72, 56, 1, 7) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (73, 56, 1, 8) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (74, 56, 1, 9) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (74, 57, 1, 3) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (75, 56, 1, 10) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (76, 56, 1, 11) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (77, 56, 1, 12) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (79, 57, 1, 4) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (80, 57, 1, 5) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (82, 57, 1, 6) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (82, 58, 1, 1) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (83, 57, 1, 7) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (84, 57, 1, 8) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (85, 57, 1, 9) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (86, 58, 1, 2) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (87, 58, 1, 3) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (88, 58, 1, 4) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (89, 58, 1, 5) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (90, 58, 1, 6) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (92, 58, 1, 7) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (93, 58, 1, 8) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (94, 58, 1, 9) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (95, 58, 1, 10) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (96, 58, 1, 11) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (97, 58, 1, 12) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (98, 58, 1, 13) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (99, 8129, 1, 1) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (8129, 8129, 1, 2) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (9999, 60, 1, 2) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (9999, 8129, 1, 3) INSERT [dbo].[Process] ([ProcessID], [IndustryID], [Active], [Sequence]) VALUES (9999, 9999, 1, 1) END";

             // Process has a composite key of (ProcessID, IndustryID), so one ProcessID can be
             // listed under several industries. For example, 62 is seeded under both 55 and 57,
             // and each copy keeps its own Sequence within its industry.
             SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
             sqlString = string.Empty; 

             //Altering Table UserPrefrance (Added during 1.0.4 release)
             int FilterProjectBy = Convert.ToInt32(FilterProjectOption.All);
             // The enum value is converted to an int and concatenated into the DDL as a literal
             // default. Existing UserPreference rows receive that value because the column is NOT
             // NULL.
             sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'UserPreference' and COLUMN_NAME ='DefaultProjectFilter')" +
                         "begin " +
                         "Alter table UserPreference " +
                         "Add DefaultProjectFilter int not NULL default " + FilterProjectBy + " end";
             SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
             sqlString = string.Empty;

             //Altering Table Industry (Added during 1.0.4 release)
             sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'Industry' and COLUMN_NAME ='IndustryName')" +
                        "begin " +
                        "Alter table Industry " +
                        "Add IndustryName [nvarchar](255) NULL " +
                         "end";
             // The name columns are added in separate executions before the updates below. SQL
             // Server compiles a batch before running it, so the updates could not refer to a
             // column that was added in the same batch.
             SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
             sqlString = string.Empty;

             //Altering Table Process (Added during 1.0.4 release)
             sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'Process' and COLUMN_NAME ='ProcessName')" +
                        "begin " +
                        "Alter table Process " +
                        "Add ProcessName [nvarchar](255) NULL " +
                         "end";
             SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
             sqlString = string.Empty;


             //Updating Industry Table(Added during 1.0.4 release)
             sqlString = "update Industry set IndustryName = CASE IndustryID " +
                         "WHEN 55 THEN 'Chemical'" +
                         "WHEN 56 THEN 'General Industries'" +
                         "WHEN 57 THEN 'Oil & Gas'" +
                         "WHEN 58 THEN 'Power'" +
                         "WHEN 60 THEN 'Unknown'" +
                         "WHEN  8129 THEN 'Water'" +
                         "WHEN  9999 THEN 'Other'" +
                         "END WHERE  IndustryID IN (55, 56, 57, 58, 60,8129,9999)";

             // The CASE maps each listed IndustryID to a name, for example 58 to 'Power'. The
             // WHERE limits the update to those IDs, so any other row keeps its current name and
             // does not get NULL from an unmatched CASE. The update is unguarded and rewrites
             // these names every time the block runs.
             SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
             sqlString = string.Empty;

             //Updating Process Table(Added during 1.0.4 release)
             sqlString = " update Process set ProcessName = CASE ProcessID " +
                         "WHEN  60 THEN 'Unknown'" +
                         "WHEN  62\tTHEN 'Basic Chemical' " +
                         "WHEN 63\tTHEN 'Industrial Gases' " +
                         "WHEN 64\tTHEN 'Pharmaceutical' " +
                         "WHEN 65\tTHEN 'Specialty Chemical' " +
                         " WHEN 66\tTHEN 'Aerospace' " +
                         "WHEN 67\tTHEN 'Agricultural' " +
                         "WHEN 68\tTHEN 'Automotive' " +
                         "WHEN 69\tTHEN 'Building and Construction' " +
                         " WHEN 70\tTHEN 'Distribution/Reseller' " +
                         "WHEN 71\tTHEN 'Food and Beverage' " +
                         "WHEN 72\tTHEN 'Marine' " +
                         "WHEN 73\tTHEN 'Metals' " +
                         "WHEN 74\tTHEN 'Mining' " +
                         "WHEN 75\tTHEN 'Pilot Plant' " +
                         "WHEN 76\tTHEN 'Pulp and Paper' " +
                         "WHEN 77\tTHEN 'Recreation' " +
                         "WHEN 79\tTHEN 'Combined Cycle' " +
                         "WHEN 80\tTHEN 'LNG/LPG' " +
                         " WHEN 82\tTHEN 'Nuclear Power' " +
                         "WHEN 83\tTHEN 'Oil & Gas Exploration & Production' " +
                         "WHEN 84\tTHEN 'Oil & Gas Pipeline' " +
                         "WHEN 85\tTHEN 'Refineries' " +
                         "WHEN 86\tTHEN 'Combined Heat & Power' " +
                         "WHEN 87\tTHEN 'Combined Cycles' " +
                         "WHEN 88\tTHEN 'Non-Nuclear Power' " +
                         "WHEN 89\tTHEN 'Nuclear Power-BWR' " +
                         "WHEN 90\tTHEN 'Nuclear Power-PWR' " +
                         "WHEN 92\tTHEN 'Sub Critical' " +
                         "WHEN 93\tTHEN 'Super Critical-Alstom' " +
                         "WHEN 94\tTHEN 'Super Critical-B & W' " +
                         "WHEN 95\tTHEN 'Super Critical-Foster Wheeler' " +
                         "WHEN 96\tTHEN 'Super Critical-Hitachi' " +
                         "WHEN 97\tTHEN 'Super Critical-Others' " +
                         "WHEN 98\tTHEN 'Super Critical-Siemens' " +
                         "WHEN 99\tTHEN 'Waste Water'" +
                         "WHEN 8129 THEN\t'Water' " +
                         " WHEN 9999 THEN\t'Other' " +
                         "END WHERE  ProcessID IN (60, 62, 63, 64, 65,66,67,68,69,70,71,72,73,74,75,76,77,79,80,82,83,84,85,86,87,88,89,90,92,93,94,95,96,97,98,99,8129,9999) ";

             // The update is keyed on ProcessID alone, so every row that shares a ProcessID gets
             // the same name. For example, both (62, 55) and (62, 57) become 'Basic Chemical'. The
             // tab characters inside the text are ordinary whitespace to SQL.
             SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
             sqlString = string.Empty;



             //Added ExpFactor_Y,XT,XTP in the LineItemCondition (Added during 1.0.4 release)
             sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'LineItemConditions' and COLUMN_NAME ='XT')" +
                        "begin " +
                        "ALTER TABLE LineItemConditions " +
                        "Add XT [decimal](18, 7) NULL " +
                        "end";
             // XT, XTP and ExpFactor_Y are added as nullable decimals on LineItemConditions with
             // the same guard as the earlier columns.
             SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
             sqlString = string.Empty;

             sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'LineItemConditions' and COLUMN_NAME ='XTP')" +
                        "begin " +
                        "ALTER TABLE LineItemConditions " +
                        "Add XTP [decimal](18, 7) NULL " +
                        "end";
             SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
             sqlString = string.Empty;

             sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'LineItemConditions' and COLUMN_NAME ='ExpFactor_Y')" +
                        "begin " +
                        "ALTER TABLE LineItemConditions " +
                        "Add ExpFactor_Y [decimal](18, 7) NULL " +
                        "end";
             SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
             sqlString = string.Empty;

         }

          //Check for 1.0.0.5  (Added during 1.0.5 release)
         if (DbVersion < 1000005)
         {
            //Insert default User Privileges (Added during 1.0.5 release)
             sqlString = "if Not Exists(Select * from [dbo].[UserPrivileges] where  Privileges='Restrict User' )" +
                                    "begin " +
                                    "Delete from [dbo].[UserPrivileges] INSERT [dbo].[UserPrivileges] ([Privileges_Id], [Privileges], [IsAllowed]) VALUES (1, 'Restrict User', 0) " +
                                    "end";
             // When 'Restrict User' is missing, every UserPrivileges row is deleted before
             // privilege 1 is inserted with IsAllowed 0. This step must run before the 'Network
             // User' insert, or the delete would remove the row that the insert creates. When the
             // row already exists, nothing changes.
             SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
             sqlString = string.Empty;

             sqlString = "if Not Exists(Select * from [dbo].[UserPrivileges] where Privileges='Network User' )" +
                                    "begin " +
                                    "INSERT [dbo].[UserPrivileges] ([Privileges_Id], [Privileges], [IsAllowed]) VALUES (2, 'Network User', 0) " +
                                    "end";

             // 'Network User' is inserted as privilege 2 only if no row has that name. After a
             // reset by the step above, the table holds exactly these two privileges.
             SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
             sqlString = string.Empty; 
         }

         //Check for 1.0.0.7  (Added during 1.0.7 release)
         if (DbVersion < 1000007)
         {
            //Altering Table UserPrefrance (Added during 1.0.7 release)
            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'UserPreference' and COLUMN_NAME ='ReportDownloadPath')" +
                        "begin " +
                        "Alter table UserPreference " +
                        "Add ReportDownloadPath nvarchar(MAX) NULL " +
                        "end";

            // ReportDownloadPath uses nvarchar(MAX), so a path of any length fits. The column is
            // nullable, so existing preferences start with no path.
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty; 


            //Create New Table LogWriting (Added during 1.0.7 release)
           sqlString = "IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LogWriting]') AND type in (N'U'))" +
                       "BEGIN " +
                       "CREATE TABLE [dbo].[LogWriting](" +
                       "[LogID] [int] NULL,\t[LogWritingText] [nvarchar](max) NULL" +
                        ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] " +
                        "END";

           // The guard also requires type 'U', which means a user table. LogWriting is created
           // with no key and only nullable columns, so repeated or NULL LogID values are accepted.
           SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
           sqlString = string.Empty;

           

            //Altering Table Project (Added during 1.0.7 release)
            sqlString = "if Not Exists(Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'Project' and COLUMN_NAME ='PONumber')" +
                        "begin " +
                        "Alter table Project " +
                        "Add PONumber nvarchar(50) NULL " +
                        "end";

            // PONumber is added as a nullable nvarchar(50) on Project.
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty; 
         }

         //Update the local database version
         if (DbVersion < AppVersion)
         {
            // The version is written only after every applicable block has run, and only when the
            // database is behind. A database whose version is at or above AppVersion is never
            // rewritten. The UPDATE has no WHERE, so it sets DBVersion on every DBReleaseInfo row,
            // and the int is written as a quoted literal.
            sqlString = "update DBReleaseInfo set DBVersion='" + AppVersion + "'";
            SQLFunctions.ExecuteNonQuery(sqlString, ConnectionType.ValveSunit);
            sqlString = string.Empty;
         }
      }

      #endregion

      #region BL Related Methods

      /// <summary>
      /// Records whether a user is active together with the wired and wireless MAC values. C#
      /// concatenation turns a null string into an empty one, so a null MAC is stored as ''.
      /// </summary>
      public static void SetActiveUser(int UserID, bool IsActive,string MAC_WIRELESS,string MAC_WIRED)
      {
          string sqlQuery = "";
          // Only the activation branch stamps LastLoginTime with the server clock. Deactivation
          // leaves the last login time as it was.
          if (IsActive)
         {
            sqlQuery = "UPDATE UserInfo SET IsActive = 1, LastLoginTime=GETDATE(),MAC_Address_WR='" + EscapeSqlValue(MAC_WIRED) + "',MAC_Address_WRLS='" + EscapeSqlValue(MAC_WIRELESS) + "'  WHERE UserID = " + UserID + "";
         }
         else
         {
             sqlQuery = "UPDATE UserInfo SET IsActive = 0, MAC_Address_WR='" + EscapeSqlValue(MAC_WIRED) + "',MAC_Address_WRLS='" + EscapeSqlValue(MAC_WIRELESS) + "'  WHERE UserID = " + UserID + "";
         }
          SQLFunctions.ExecuteNonQuery(sqlQuery, ConnectionType.ValveSunit);
      }

      //Load all Profiles belonging to the User.
      public static DataTable LoadUserProfile(int ProfileId)
      {
          // ProfileId is an int, so it is concatenated without quoting. An unknown id returns an
          // empty table.
          string sqlQuery = "Select * from UserPreference where ProfileId=" + ProfileId;
          return SQLFunctions.GetDataTable(sqlQuery, ConnectionType.ValveSunit);
      }


      #region Project & Lineitem Related

      public static DataTable GetLineItemCount(string ProjectguId, int pRevNo)
      {
          // The derived table finds the highest RevNo of each LineItemID within the project
          // revision, and the join keeps only that row of each line item. For example, a line item
          // stored at RevNo 0 and RevNo 1 with quantities 2 and 3 counts once, with Quantity 3.
          // With no rows, COUNT gives 0 and COALESCE turns the SUM's NULL into 0.
          string sqlQuery = "Select COUNT(LineItem.LineItemID) as LineNumber,COALESCE(SUM(Quantity),0) as Quantity from LineItem,(Select LineItemID ,Max(RevNo)as maxRev from LineItem where ProjectGUID='" + EscapeSqlValue(ProjectguId) + "' and ProjectRevNo=" + pRevNo + " group by LineItemID) as MaxRevTable where LineItem.ProjectGUID='" + EscapeSqlValue(ProjectguId) + "' AND LineItem.ProjectRevNo=" + pRevNo + " AND LineItem.LineItemID=MaxRevTable.LineItemID and LineItem.RevNo=MaxRevTable.maxRev";

          return SQLFunctions.GetDataTable(sqlQuery, ConnectionType.ValveSunit);

      }

      #endregion

      #region Commercial

      //Bindddata for all Sales terms.
      public static DataTable GetCommercialData(string TableName)
      {
          // The table name is wrapped in brackets with any ']' doubled, so it stays a single
          // identifier. A null name becomes an empty identifier. Rows come back in Sequence order.
          string sqlQuery = @"SELECT [ID],[Details],[Sequence] FROM [dbo].[" + (TableName ?? string.Empty).Replace("]", "]]") + "] order by [Sequence]";

          return SQLFunctions.GetDataTable(sqlQuery, ConnectionType.ValveSunit);
      }

      //GetCommercialData by CustomerId for main screen

      public static DataTable GetCommercialDataByCustomer(int CustomerId)
      {
          // Returns at most the single CustomerInfo row for the id, with the commercial terms
          // columns.
          string sqlQuery = @"SELECT [CustomerID],[Customer],[Active],[DeliveryTerms],[PaymentConditions],[DeliveryTime],[Warranty],[BidValidity]  FROM [CustomerInfo] where CustomerID=" + CustomerId;

          return SQLFunctions.GetDataTable(sqlQuery, ConnectionType.ValveSunit);
      }

      //Get Customer Contact Details
      public static DataTable GetCustomerContacts(int custId)
      {
          // Only contacts with Active = 1 are returned for the customer.
          string sqlQuery = "Select * from CustomerContactDetails where CustomerId=" + custId + " and Active=1";

          return SQLFunctions.GetDataTable(sqlQuery, ConnectionType.ValveSunit);
      }

      public static DataTable getPackingPrice()
      {
          string sqlQuery = "Select * from PackingPrice";

          // Unlike the other queries here, this reads from the CommonData connection.
          return SQLFunctions.GetDataTable(sqlQuery,ConnectionType.CommonData);
      }

      //Check in the data exists in the Table.

      public static Boolean CheckCommercialDtlsExist(string Details, string tableName)
      {
          // The table name is bracket-quoted in the same way as in GetCommercialData. Details must
          // match exactly, and a null Details ends up as an empty literal.
          string sqlQuery = "Select Count(*) from [" + (tableName ?? string.Empty).Replace("]", "]]") + "] where Details='" + EscapeSqlValue(Details) + "'";
          int rtnValue = Convert.ToInt32(SQLFunctions.ExecuteScalar(sqlQuery, ConnectionType.ValveSunit));

          // Any positive count means the text already exists in that table.
          if (rtnValue > 0)
          {
              return true;
          }
          return false;
      }

      public static int GetMaxCommercialOfferId(string tablename)
      {
          // Returns the next ID: the current maximum plus 1, or 1 when the table is empty because
          // ISNULL turns the NULL maximum into 0. For example, IDs 1, 2 and 5 give 6.
          string sqlQuery = "Select ISNULL(Max(ID),0)+1 from [" + (tablename ?? string.Empty).Replace("]", "]]") + "]";

          return Convert.ToInt32(SQLFunctions.ExecuteScalar(sqlQuery, ConnectionType.ValveSunit));
      }

      #endregion

      #region ITP

      public static DataTable GetITPInProject(string Project_GUID, int Project_ID, int UserID, int Project_RevisionNo)
      {
          // A revision of -1 means every revision of the project, so the query omits the revision
          // filter.
          if (Project_RevisionNo == -1)
          {
              // Convert.ToString on an enum member yields the member's name, which is used here as
              // the column name. The ITPFor value is converted to its int and compared
              // numerically.
              string sqlQuery = "SELECT * from ITP_HDR where " + Convert.ToString(tblITP_HDR.Project_GUID) + " = '" + EscapeSqlValue(Project_GUID) + "' AND " + Convert.ToString(tblITP_HDR.Project_ID) + " =" + Project_ID + " AND " + Convert.ToString(tblITP_HDR.ITPFor) + "=" + Convert.ToInt32(ITPFor.Project);

              return SQLFunctions.GetDataTable(sqlQuery, ConnectionType.ValveSunit);
          }
          else
          {
              // Same query as the branch above, with an added equality filter on
              // Project_RevisionNo.
              string sqlQuery = "SELECT * from ITP_HDR where " + Convert.ToString(tblITP_HDR.Project_GUID) + " = '" + EscapeSqlValue(Project_GUID) + "' AND " + Convert.ToString(tblITP_HDR.Project_ID) + " =" + Project_ID + " AND " + Convert.ToString(tblITP_HDR.Project_RevisionNo) + " =" + Project_RevisionNo + " AND " + Convert.ToString(tblITP_HDR.ITPFor) + "=" + Convert.ToInt32(ITPFor.Project);

              return SQLFunctions.GetDataTable(sqlQuery, ConnectionType.ValveSunit);
          }
      }

      #endregion

      #endregion

      //Doubles single quotes so a value stays inside its SQL string literal
      private static string EscapeSqlValue(string value)
      {
          // Null is passed through unchanged, and callers that concatenate it get an empty string
          // inside the quotes.
          if (value == null)
          {
              return null;
          }
          // Each single quote is doubled so the value cannot close its literal. For example, it's
          // becomes it''s.
          return value.Replace("'", "''");
      }
   }
}
