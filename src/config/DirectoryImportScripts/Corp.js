// Filter script of the Corp (Active Directory) location, run once per directory object.
// Service accounts are not imported; an entry without a department is put in "General".
if (GetField("description") == "Service account") {
    ShouldSkip = true;
}
if (!GetField("department")) {
    SetField("DEPT", "General");
}
