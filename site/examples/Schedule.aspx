<%@ Page Language="C#" %>
<%@ Register TagPrefix="c1" Namespace="C1.Web.C1Schedule" Assembly="C1.Web.C1Schedule" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="Mono.Data.Sqlite" %>
<%@ Import Namespace="C1.Web.C1Schedule.Common" %>
<script runat="server">
    // The Diary table of the site's database as a data source: Content holds the subject, Exp1 the
    // body, TypeName the location, DiaryDate the start and Exp2 the end (sortable text).
    public class DiaryRows
    {
        static int Run(string sql, params object[] values)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + CRM.DAL.DbHelperOleDb.DataFile))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteNonQuery();
            }
        }

        public DataTable Select()
        {
            DataTable t = new DataTable("Diary");
            t.Columns.Add("DiaryID", typeof(int));
            t.Columns.Add("Subject", typeof(string));
            t.Columns.Add("Body", typeof(string));
            t.Columns.Add("Location", typeof(string));
            t.Columns.Add("Start", typeof(DateTime));
            t.Columns.Add("End", typeof(DateTime));
            foreach (DataRow r in CRM.DAL.DbHelperOleDb.Query("select DiaryID, Content, Exp1, TypeName, DiaryDate, Exp2 from Diary").Tables[0].Rows)
            {
                DateTime start = Convert.ToDateTime(r[4]);
                t.Rows.Add(Convert.ToInt32(r[0]), r[1], r[2], r[3], start, r[5] is DBNull || (string)r[5] == "" ? start : DateTime.Parse((string)r[5]));
            }
            return t;
        }

        public int Insert(int DiaryID, string Subject, string Body, string Location, DateTime Start, DateTime End)
        {
            return Run("insert into Diary (Content, Exp1, TypeName, DiaryDate, Exp2) values (@p0, @p1, @p2, @p3, @p4)",
                Subject, Body, Location, Start, End.ToString("s"));
        }

        public int Update(int DiaryID, string Subject, string Body, string Location, DateTime Start, DateTime End)
        {
            return Run("update Diary set Content = @p0, Exp1 = @p1, TypeName = @p2, DiaryDate = @p3, Exp2 = @p4 where DiaryID = @p5",
                Subject, Body, Location, Start, End.ToString("s"), DiaryID);
        }

        public int Delete(int DiaryID, string Subject, string Body, string Location, DateTime Start, DateTime End)
        {
            return Run("delete from Diary where DiaryID = @p0", DiaryID);
        }
    }

    void Page_Init(object sender, EventArgs e)
    {
        DiarySource.TypeName = typeof(DiaryRows).AssemblyQualifiedName;
    }

    // An appointment whose subject starts with "Locked" can be neither created, changed nor deleted.
    void Schedule_BeforeAppointmentChange(object sender, CancelableAppointmentEventArgs e)
    {
        e.CancelEvent = e.Appointment.Subject.StartsWith("Locked");
    }
</script>
<html>
<head><title>Schedule</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="Scripts" runat="server" />
<h3>Diary</h3>
<asp:ObjectDataSource ID="DiarySource" runat="server" SelectMethod="Select" InsertMethod="Insert" UpdateMethod="Update" DeleteMethod="Delete" ConflictDetection="CompareAllValues" />
<c1:C1WebSchedule ID="DiarySchedule" runat="server" ViewType="WeekView" DataFilePath="~/App_Data/DiarySchedule.xml"
    OnBeforeAppointmentCreate="Schedule_BeforeAppointmentChange" OnBeforeAppointmentUpdate="Schedule_BeforeAppointmentChange"
    OnBeforeAppointmentDelete="Schedule_BeforeAppointmentChange">
    <DataStorage>
        <AppointmentStorage DataSourceID="DiarySource">
            <Mappings>
                <IndexMapping MappingName="DiaryID" />
                <SubjectMapping MappingName="Subject" />
                <BodyMapping MappingName="Body" />
                <LocationMapping MappingName="Location" />
                <StartMapping MappingName="Start" />
                <EndMapping MappingName="End" />
            </Mappings>
        </AppointmentStorage>
    </DataStorage>
</c1:C1WebSchedule>
<h3>Appointments kept in a local XML file</h3>
<c1:C1WebSchedule ID="FileSchedule" runat="server" EnableCallback="false" DataFilePath="~/App_Data/Schedule.xml"
    OnBeforeAppointmentCreate="Schedule_BeforeAppointmentChange" OnBeforeAppointmentUpdate="Schedule_BeforeAppointmentChange"
    OnBeforeAppointmentDelete="Schedule_BeforeAppointmentChange" />
</form>
</body>
</html>
