/*
 * Holds the games' shared settings and fixed tables in static fields, which outlive scene loads
 * because the player replaces only the scene's object list. The tables are UnityScript Arrays
 * whose elements come back as object, so a reader casts them: (float)aCoordenadasX9x9[2] gives
 * 0.635. Nothing here is copied per scene, so a change to any field or table is seen by every
 * later scene.
 */
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Estado compartido entre escenas y datos de los juegos: sonido, juego y cuadro elegidos, preguntas
/// de Adivina, palabras de la Sopa de Letras y casillas del tablero 9x9 del puzzle.
/// </summary>
public static class GestorPrincipal
{
	// 0.5 con sonido, 0 en silencio; click es el estado del toggle del volumen
	public static float volumen = 0.5f;
	public static bool click;
	public static AudioClip sonido;

	// Espera breve antes de cambiar de escena para que se oiga el botón
	public static float tiempoYield = 0.3f;

	public static string nombreEscena;
	public static int instrucciones;
	public static int cuadroActual;
	public static int cuadroActualPuzzle;

	// 25 preguntas; cuatro respuestas por pregunta, la correcta primero
	public static Array aPreguntasCapitales = new Array(
		"¿Cuál es la capital de Francia?", "¿Cuál es la capital de Italia?", "¿Cuál es la capital de Alemania?",
		"¿Cuál es la capital de Portugal?", "¿Cuál es la capital del Reino Unido?", "¿Cuál es la capital de Japón?",
		"¿Cuál es la capital de Australia?", "¿Cuál es la capital de Canadá?", "¿Cuál es la capital de Brasil?",
		"¿Cuál es la capital de Argentina?", "¿Cuál es la capital de México?", "¿Cuál es la capital de Estados Unidos?",
		"¿Cuál es la capital de Rusia?", "¿Cuál es la capital de China?", "¿Cuál es la capital de Egipto?",
		"¿Cuál es la capital de Marruecos?", "¿Cuál es la capital de Turquía?", "¿Cuál es la capital de Suiza?",
		"¿Cuál es la capital de los Países Bajos?", "¿Cuál es la capital de Grecia?", "¿Cuál es la capital de Perú?",
		"¿Cuál es la capital de Colombia?", "¿Cuál es la capital de la India?", "¿Cuál es la capital de Noruega?",
		"¿Cuál es la capital de Polonia?");

	/// <summary>
	/// The answers for question i sit at indexes 4i to 4i+3: question 3, Portugal, gives indexes 12
	/// to 15, starting with Lisboa. The 25 questions make 100 entries. Adding a question means
	/// adding exactly four answers at the matching place, or every later question reads the wrong
	/// answers.
	/// </summary>
	public static Array aRespuestasCapitales = new Array(
		"París", "Lyon", "Marsella", "Niza",
		"Roma", "Milán", "Nápoles", "Turín",
		"Berlín", "Múnich", "Hamburgo", "Fráncfort",
		"Lisboa", "Oporto", "Coímbra", "Braga",
		"Londres", "Mánchester", "Liverpool", "Edimburgo",
		"Tokio", "Osaka", "Kioto", "Yokohama",
		"Canberra", "Sídney", "Melbourne", "Perth",
		"Ottawa", "Toronto", "Montreal", "Vancouver",
		"Brasilia", "Río de Janeiro", "São Paulo", "Salvador de Bahía",
		"Buenos Aires", "Córdoba", "Rosario", "Mendoza",
		"Ciudad de México", "Guadalajara", "Monterrey", "Puebla",
		"Washington D. C.", "Nueva York", "Los Ángeles", "Chicago",
		"Moscú", "San Petersburgo", "Kazán", "Novosibirsk",
		"Pekín", "Shanghái", "Cantón", "Hong Kong",
		"El Cairo", "Alejandría", "Luxor", "Asuán",
		"Rabat", "Casablanca", "Marrakech", "Fez",
		"Ankara", "Estambul", "Esmirna", "Antalya",
		"Berna", "Zúrich", "Ginebra", "Basilea",
		"Ámsterdam", "Róterdam", "Utrecht", "Eindhoven",
		"Atenas", "Salónica", "Patras", "Heraclión",
		"Lima", "Cuzco", "Arequipa", "Trujillo",
		"Bogotá", "Medellín", "Cali", "Cartagena de Indias",
		"Nueva Delhi", "Bombay", "Calcuta", "Bangalore",
		"Oslo", "Bergen", "Trondheim", "Stavanger",
		"Varsovia", "Cracovia", "Gdansk", "Breslavia");

	/// <summary>
	/// Same layout as the capitals: 25 questions, each paired with four entries in
	/// aRespuestasGastronomia.
	/// </summary>
	public static Array aPreguntasGastronomia = new Array(
		"¿De qué región es típica la paella?", "¿Cuál es el ingrediente principal del guacamole?",
		"¿De qué país es originaria la pizza?", "¿Qué legumbre es la base de la fabada asturiana?",
		"¿Cuál es el ingrediente principal del gazpacho?", "¿De qué país es típico el sushi?",
		"¿Qué queso lleva la pizza margarita?", "¿Con leche de qué animal se hace el queso manchego?",
		"¿Cuál es el ingrediente principal del hummus?", "¿De qué país es típico el gulash?",
		"¿Qué se obtiene al batir la nata?", "¿De qué fruto se obtiene el aceite de oliva?",
		"¿Qué cereal se usa para hacer el risotto?", "¿De qué país es típico el ceviche?",
		"¿Qué especia da el color amarillo a la paella?", "¿Con qué harina se hacen las tortillas mexicanas tradicionales?",
		"¿De qué animal procede el jamón ibérico?", "¿Qué bebida se elabora fermentando uvas?",
		"¿Qué bebida se elabora fermentando manzanas?", "¿Con qué se elabora la horchata valenciana?",
		"¿De qué país es típica la musaka?", "¿Qué hierba es la base del pesto genovés?",
		"¿De qué país es típico el chucrut?", "¿Qué fruto seco lleva el turrón de Jijona?",
		"¿De qué país es típico el curry?");

	/// <summary>
	/// Question i's answers are at indexes 4i to 4i+3: question 0, the paella, has Valencia at
	/// index 0. Some strings, such as Tomate and Garbanzos, appear under more than one question, so
	/// an answer string alone does not identify its question.
	/// </summary>
	public static Array aRespuestasGastronomia = new Array(
		"Valencia", "Galicia", "Asturias", "Navarra",
		"Aguacate", "Tomate", "Pepino", "Calabacín",
		"Italia", "Francia", "Grecia", "España",
		"Alubias", "Lentejas", "Garbanzos", "Guisantes",
		"Tomate", "Patata", "Calabaza", "Berenjena",
		"Japón", "China", "Corea", "Tailandia",
		"Mozzarella", "Cheddar", "Roquefort", "Manchego",
		"Oveja", "Vaca", "Cabra", "Búfala",
		"Garbanzos", "Lentejas", "Habas", "Alubias",
		"Hungría", "Austria", "Polonia", "Rusia",
		"Mantequilla", "Yogur", "Queso", "Requesón",
		"Aceituna", "Almendra", "Avellana", "Nuez",
		"Arroz", "Trigo", "Maíz", "Cebada",
		"Perú", "Argentina", "Cuba", "Chile",
		"Azafrán", "Pimienta", "Canela", "Comino",
		"Maíz", "Arroz", "Centeno", "Avena",
		"Cerdo", "Vaca", "Cordero", "Jabalí",
		"Vino", "Cerveza", "Sidra", "Sake",
		"Sidra", "Vino", "Cerveza", "Kéfir",
		"Chufa", "Almendra", "Arroz", "Avena",
		"Grecia", "Italia", "Marruecos", "Portugal",
		"Albahaca", "Perejil", "Cilantro", "Menta",
		"Alemania", "España", "Italia", "Grecia",
		"Almendra", "Nuez", "Avellana", "Pistacho",
		"India", "Japón", "Brasil", "Noruega");

	// Palabras de la sopa: mayúsculas, una palabra, 14 letras como máximo
	public static Array aPalabrasSopaFrutas = new Array(
		"MANZANA", "PLÁTANO", "NARANJA", "FRESA", "PERA", "UVA", "MELÓN", "SANDÍA", "CEREZA", "LIMÓN");

	/// <summary>
	/// Ten words, like the fruit list; the longest, BARCELONA, has nine letters, within the
	/// 14-letter limit.
	/// </summary>
	public static Array aPalabrasSopaCiudades = new Array(
		"MADRID", "BARCELONA", "SEVILLA", "VALENCIA", "BILBAO", "MÁLAGA", "TOLEDO", "GRANADA", "ZARAGOZA", "CÓRDOBA");

	/// <summary>
	/// Ten words, the longest being ELEFANTE with eight letters; accented capitals such as the Ó in
	/// LEÓN are one character each in the string.
	/// </summary>
	public static Array aPalabrasSopaAnimales = new Array(
		"PERRO", "GATO", "CABALLO", "ELEFANTE", "JIRAFA", "LEÓN", "TIGRE", "CONEJO", "DELFÍN", "ÁGUILA");

	// Columnas y filas del tablero 9x9 en fracciones de pantalla: X[k] = 0.535 + 0.05k, Y[k] = -0.0233 + 0.0833k
	public static Array aCoordenadasX9x9 = new Array(
		0.535f, 0.585f, 0.635f, 0.685f, 0.735f, 0.785f, 0.835f, 0.885f, 0.935f, 0.985f);

	/// <summary>
	/// Ten values, each 0.0833 apart: Y[3] = -0.0233 + 3 × 0.0833 = 0.2266. The first value is
	/// negative, and the figures are rounded to four places, which gives 0.7264 for Y[9].
	/// </summary>
	public static Array aCoordenadasY9x9 = new Array(
		-0.0233f, 0.06f, 0.1433f, 0.2266f, 0.3099f, 0.3932f, 0.4765f, 0.5598f, 0.6431f, 0.7264f);
}
