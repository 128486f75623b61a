namespace C1.C1Schedule
{
}
