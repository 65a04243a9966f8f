using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scripts keep static state between tests, as they would across one run of the game: each test starts a new
// player in a new data folder and sets the statics that it depends on.
static class Prueba
{
	internal static void iniciar(SystemLanguage idioma = SystemLanguage.English)
	{
		Motor.iniciar(Directory.CreateTempSubdirectory().FullName);
		Motor.idioma = idioma;
	}
}
