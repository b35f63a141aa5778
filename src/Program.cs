using System;
using UnityEngine;

/// <summary>
/// Arranca los juegos en el reproductor de consola: la escena titulo, o la escena que se nombre.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Escenas.Registrar();
		Player.Run(args.Length > 0 ? args[0] : "titulo", Console.In, Console.Out);
	}
}
