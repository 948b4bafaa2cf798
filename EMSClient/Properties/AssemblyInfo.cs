using System.Runtime.CompilerServices;

// The tests set the client's settings, such as the address of the EMS web service.
[assembly: InternalsVisibleTo("Questor.Tests")]
