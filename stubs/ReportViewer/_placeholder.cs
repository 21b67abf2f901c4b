namespace Microsoft.Reporting.WinForms { }
