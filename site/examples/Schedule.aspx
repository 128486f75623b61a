<%@ Page Language="C#" %>
<%@ Register TagPrefix="c1" Namespace="C1.Web.C1Schedule" Assembly="C1.Web.C1Schedule" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="C1.Web.C1Schedule.Common" %>
<script runat="server">
    // The Diary table of the site's database as a data source: Content holds the subject, Exp1 the
    // body, TypeName the location, DiaryDate the start and Exp2 the end (sortable text).
    public class DiaryRows
    {
        public DataTable Select()
        {
            DataTable t = new DataTable("Diary");
            t.Columns.Add("DiaryID", typeof(int));
            t.Columns.Add("Subject", typeof(string));
            t.Columns.Add("Body", typeof(string));
            t.Columns.Add("Location", typeof(string));
            t.Columns.Add("Start", typeof(DateTime));
            t.Columns.Add("End", typeof(DateTime));
            foreach (DataRow r in CRM.BLL.Diary.GetAllList().Tables[0].Rows)
            {
                DateTime start = Convert.ToDateTime(r["DiaryDate"]);
                string end = r["Exp2"].ToString();
                t.Rows.Add(Convert.ToInt32(r["DiaryID"]), r["Content"], r["Exp1"], r["TypeName"], start, end == "" ? start : DateTime.Parse(end));
            }
            return t;
        }

        static CRM.Model.Diary Fill(CRM.Model.Diary m, string Subject, string Body, string Location, DateTime Start, DateTime End)
        {
            m.Content = Subject; m.Exp1 = Body; m.TypeName = Location; m.DiaryDate = Start; m.Exp2 = End.ToString("s");
            return m;
        }

        public int Insert(int DiaryID, string Subject, string Body, string Location, DateTime Start, DateTime End)
        {
            return CRM.BLL.Diary.Add(Fill(new CRM.Model.Diary(), Subject, Body, Location, Start, End));
        }

        public int Update(int DiaryID, string Subject, string Body, string Location, DateTime Start, DateTime End)
        {
            return CRM.BLL.Diary.Update(Fill(CRM.BLL.Diary.GetModel(DiaryID), Subject, Body, Location, Start, End));
        }

        public int Delete(int DiaryID, string Subject, string Body, string Location, DateTime Start, DateTime End)
        {
            return CRM.BLL.Diary.Delete(DiaryID);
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
