// The test project reaches the program's internal classes (the radio container, radios, VFOs).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
