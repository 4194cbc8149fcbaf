public partial class Pages_Company_AddressBook_
{
    protected global::Controls_Company_EmployeesListControl EmployeesList1;
}
