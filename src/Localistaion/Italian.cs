/*
 * Holds the game's Italian texts (menu labels, tips, story lines, praise, achievement names) in
 * one static table keyed by integer. A single static accessor hands out that table. The table is
 * built once, when the type is first initialized, and every call returns that same dictionary, so
 * all callers share one instance rather than each getting a copy. Keys fall into three blocks: 0
 * to 195, 200 to 255 and 1001 to 1049, with gaps inside the last two blocks. A few texts carry a
 * {0} placeholder, and every entry from 1001 up packs two parts into one string around a vertical
 * bar.
 */
namespace Localistaion
{
	/// <summary>
	/// Has no instance state and no constructor of its own, so everything it offers goes through
	/// its static members. The key is a plain int, and only the table ties a number to a text. A
	/// key that is absent, such as 196, 221 or 1005, makes the dictionary indexer throw a
	/// KeyNotFoundException, while TryGetValue returns false instead. Entries 21, 64 and 183 are
	/// composite format strings, so string.Format(text, 5) on entry 183 yields LIVELLO 5. Any
	/// literal brace added to a text would need doubling to survive that call.
	/// </summary>
	public class Italian
	{
		/// <summary>
		/// Filled by a collection initializer, which calls Add once per entry while the type
		/// initializes. Two entries with the same key would therefore throw an ArgumentException at
		/// that point, and the type would then fail with a TypeInitializationException on every
		/// later use. Values, unlike keys, may repeat: NORMALE sits at 7 and 16, and MIGLIOR
		/// PUNTEGGIO at 161 and 181, so a text does not identify its key. Each entry from 1001 up
		/// holds exactly one vertical bar, with a shorter text before it and a longer one after, as
		/// in 1016, DISTRUTTORE|ELIMINA 25 MOSTRI.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<int, string> PHRASES = new System.Collections.Generic.Dictionary<int, string>
		{
			{
				0,
				"LINGUA"
			},
			{
				1,
				"OMBRE ON"
			},
			{
				2,
				"OMBRE OFF"
			},
			{
				3,
				"DIFFICOLTÀ"
			},
			{
				4,
				"CONSIGLIATA"
			},
			{
				5,
				"MATUSA"
			},
			{
				6,
				"FACILE"
			},
			{
				7,
				"NORMALE"
			},
			{
				8,
				"ABILITÀ SPECIALE"
			},
			{
				9,
				"NUOVA ABILITÀ"
			},
			{
				10,
				"TI PIACE QUESTO GIOCO? AIUTA GLI SVILUPPATORI LASCIANDO UNA VALUTAZIONE! GRAZIE!"
			},
			{
				11,
				"VALUTA"
			},
			{
				12,
				"GIRA!"
			},
			{
				13,
				"RUOTA DEGLI OMAGGI"
			},
			{
				14,
				"APRINE UNO!"
			},
			{
				15,
				"ABILITÀ"
			},
			{
				16,
				"NORMALE"
			},
			{
				17,
				"ECCELLENTE"
			},
			{
				18,
				"EPICA"
			},
			{
				19,
				"I MOSTRI VIVONO ESCLUSIVAMENTE NEI PRATI INFETTI. TOSA L'ERBA PER ELIMINARLI."
			},
			{
				20,
				"AUMENTA IL GRADO"
			},
			{
				21,
				"ANCORA {0} STELLE PER IL PROSSIMO GRADO"
			},
			{
				22,
				"PRINCIPIANTE"
			},
			{
				23,
				"PAESAGGISTA"
			},
			{
				24,
				"PERSISTENTE"
			},
			{
				25,
				"DILIGENTE"
			},
			{
				26,
				"PAESAGGISTA ESPERTO"
			},
			{
				27,
				"SPETTACOLARE"
			},
			{
				28,
				"GRAN LAVORATORE"
			},
			{
				29,
				"PAESAGGISTA DI SUCCESSO"
			},
			{
				30,
				"CAMPIONE"
			},
			{
				31,
				"SIGNORE DEI PRATI"
			},
			{
				32,
				"ESPERTO"
			},
			{
				33,
				"SPECIALISTA"
			},
			{
				34,
				"PROFESSIONISTA"
			},
			{
				35,
				"ÉLITE"
			},
			{
				36,
				"DOMINATORE"
			},
			{
				37,
				"DIO"
			},
			{
				38,
				"L'ENERGIA AGGIUNTIVA TI CONSENTIRÀ DI RESTARE SUL CAMPO PIÙ A LUNGO"
			},
			{
				39,
				"IL CAMPO DI FORZE TI PROTEGGERÀ DALLE MINACCE ESTERNE PER 10 SECONDI."
			},
			{
				40,
				"L'ONDA D'URTO ELIMINERÀ TUTTI I MOSTRI E DISTRUGGERÀ GLI OGGETTI ENTRO UN VASTO RAGGIO."
			},
			{
				41,
				"I TOSAERBA HANNO CARATTERISTICHE UNICHE"
			},
			{
				42,
				"ESCI DAL FANGO SENZA PERDERE ENERGIA."
			},
			{
				43,
				"ACCELERAZIONE"
			},
			{
				44,
				"INVINCIBILITÀ (15 SECONDI)"
			},
			{
				45,
				"ATTACCO AEREO"
			},
			{
				46,
				"FULMINE"
			},
			{
				47,
				"METEORITI"
			},
			{
				48,
				"DINAMITE CON DETONATORE"
			},
			{
				49,
				"GLI ESCREMENTI SONO PERICOLOSI PER I MOSTRI"
			},
			{
				50,
				"MISSILE AUTOGUIDATO"
			},
			{
				51,
				"CAMPO ELETTRIFICATO"
			},
			{
				52,
				"RALLENTAMENTO"
			},
			{
				53,
				"ESPLOSIONE TOTALE"
			},
			{
				54,
				"BOMBA A OROLOGERIA"
			},
			{
				55,
				"MISSILI"
			},
			{
				56,
				"PACCHETTO SPECIALE"
			},
			{
				57,
				"ANIMALI"
			},
			{
				58,
				"ANIMALI SPECIALI"
			},
			{
				59,
				"DISTRUTTORE"
			},
			{
				60,
				"BOMBARDIERE"
			},
			{
				61,
				"PACCHETTO VANTAGGIOSO"
			},
			{
				62,
				"ABILITÀ DI BASE"
			},
			{
				63,
				"ATTACCO AEREO"
			},
			{
				64,
				"SBLOCCA {0} TOSAERBA"
			},
			{
				65,
				"RIPRISTINA ACQUISITI"
			},
			{
				66,
				"BIANCO"
			},
			{
				67,
				"NERO"
			},
			{
				68,
				"ARANCIONE CHIARO"
			},
			{
				69,
				"VERDE"
			},
			{
				70,
				"BLU"
			},
			{
				71,
				"ARANCIONE"
			},
			{
				72,
				"BIANCO A RIGHE BLU"
			},
			{
				73,
				"BIANCO A RIGHE VERDI"
			},
			{
				74,
				"BIANCO A RIGHE ROSA"
			},
			{
				75,
				"NERO A RIGHE BLU"
			},
			{
				76,
				"NERO A RIGHE VERDI"
			},
			{
				77,
				"NERO A RIGHE ARANCIONI"
			},
			{
				78,
				"BLU E BIANCO"
			},
			{
				79,
				"ROSSO E BIANCO"
			},
			{
				80,
				"VERDE E BIANCO"
			},
			{
				81,
				"BLU E NERO"
			},
			{
				82,
				"ROSSO E NERO"
			},
			{
				83,
				"VERDE E NERO"
			},
			{
				84,
				"CUORE"
			},
			{
				85,
				"CORONA"
			},
			{
				86,
				"ANGURIA"
			},
			{
				87,
				"JOYSTICK"
			},
			{
				88,
				"TESCHIO"
			},
			{
				89,
				"YIN E YANG"
			},
			{
				90,
				"LINGUACCIA"
			},
			{
				91,
				"SORRISO"
			},
			{
				92,
				"GIOIA"
			},
			{
				93,
				"RISATA"
			},
			{
				94,
				"GANZO"
			},
			{
				95,
				"OCCHI A CUORE"
			},
			{
				96,
				"GNAM GNAM"
			},
			{
				97,
				"SORPRESA"
			},
			{
				98,
				"FELICITÀ"
			},
			{
				99,
				"RABBIA"
			},
			{
				100,
				"CONFUSIONE"
			},
			{
				101,
				"NAUSEA"
			},
			{
				102,
				"MIMETICO"
			},
			{
				103,
				"MIMETICO (FORESTA)"
			},
			{
				104,
				"MIMETICO (GRIGIO)"
			},
			{
				105,
				"MIMETICO (SABBIA)"
			},
			{
				106,
				"MIMETICO (ROSA)"
			},
			{
				107,
				"MIMETICO (BLU)"
			},
			{
				108,
				"ARTIGLI"
			},
			{
				109,
				"FUOCO"
			},
			{
				110,
				"FULMINE"
			},
			{
				111,
				"SCACCHI"
			},
			{
				112,
				"TOSAERBA D'ÉLITE"
			},
			{
				113,
				"MOSCA NERA"
			},
			{
				114,
				"STELLA BIANCA"
			},
			{
				115,
				"TESTA ROSSA"
			},
			{
				116,
				"GRUGNO DI MAIALE"
			},
			{
				117,
				"GRAFFIO"
			},
			{
				118,
				"MONOCIGLIO"
			},
			{
				119,
				"TESCHIO GIGANTE"
			},
			{
				120,
				"PIANETA VERDE"
			},
			{
				121,
				"ALTO VOLTAGGIO"
			},
			{
				122,
				"TORO"
			},
			{
				123,
				"TORO BIANCO"
			},
			{
				124,
				"MUCCA"
			},
			{
				125,
				"MUCCA PEZZATA"
			},
			{
				126,
				"PECORA"
			},
			{
				127,
				"PERCORA NERA"
			},
			{
				128,
				"PERCORA SPORTIVA"
			},
			{
				129,
				"CAPRA"
			},
			{
				130,
				"CAPRA D'ORO"
			},
			{
				131,
				"CAPRA DI PLATINO"
			},
			{
				132,
				"CAVALLO"
			},
			{
				133,
				"CAVALLO BIANCO"
			},
			{
				134,
				"CAVALLO BLU"
			},
			{
				135,
				"CONIGLIO"
			},
			{
				136,
				"CONIGLIO GRIGIO"
			},
			{
				137,
				"CONIGLIO ROSA"
			},
			{
				138,
				"CONIGLIO VIOLA"
			},
			{
				139,
				"CONIGLIO BIANCO"
			},
			{
				140,
				"CERVO"
			},
			{
				141,
				"CERVO MARRONE"
			},
			{
				142,
				"CERVO ROSA"
			},
			{
				143,
				"ELEFANTE"
			},
			{
				144,
				"KOALA"
			},
			{
				145,
				"LAMA"
			},
			{
				146,
				"LAMA MARRONE"
			},
			{
				147,
				"LAMA BIANCO"
			},
			{
				148,
				"LUMACA"
			},
			{
				149,
				"TARTARUGA"
			},
			{
				150,
				"UNICORNO"
			},
			{
				151,
				"UNICORNO ROSA"
			},
			{
				152,
				"UNICORNO BLU"
			},
			{
				153,
				"ATTIVA"
			},
			{
				154,
				"ATTIVATO"
			},
			{
				155,
				"ENERGIA AGGIUNTIVA"
			},
			{
				156,
				"CAMPO DI FORZE"
			},
			{
				157,
				"ONDA D'URTO"
			},
			{
				158,
				"NON HAI ABBASTANZA RUOTE DENTATE. ACQUISTALE AL NEGOZIO!"
			},
			{
				159,
				"RIPARA"
			},
			{
				160,
				"TOSAERBA IN RIPARAZIONE. PUOI PAGARE IL MECCANICO PER RIPARARLE TUTTI I TOSAERBA SUBITO."
			},
			{
				161,
				"MIGLIOR PUNTEGGIO"
			},
			{
				162,
				"SALVE, COMPATRIOTI! SALVE, COLLEGHI! SALVE, GIORNALISTI!"
			},
			{
				163,
				"SIAMO, NATURALMENTE, LIETI DI DARE IL BENVENUTO AL NOSTRO SALVATORE! SALVE, EROE!"
			},
			{
				164,
				"SONO FELICE DI CONSEGNARE PERSONALMENTE QUESTO PREMIO ALLA PERSONA CHE HA OFFERTO IL PROPRIO INESTIMABILE CONTRIBUTO PER LA SALVEZZA DEL NOSTRO PAESE. QUESTA PERSONA HA AVUTO IL CORAGGIO DI GUARDARE IN FACCIA IL PERICOLO E SBARAZZARSI DEI PRATI XTRACT... CONTANDO SOLAMENTE SULLE SUE FORZE!"
			},
			{
				165,
				"CI HA PROTETTO DALLA MINACCIA CHE GERMINAVA SOTTO I NOSTRI PIEDI. CI HA DIFESO DALLE IMPREVEDIBILI CONSEGUENZE DELLE MUTAZIONI BOTANICHE."
			},
			{
				166,
				"SIGNORE E SIGNORI, SU ORDINE DEL PRESIDENTE, SONO QUI PER CONFERIRE IL TITOLO DI EROE AL MIGLIOR PAESAGGISTA DEL MONDO PER I SERVIGI RESI ALLA NOSTRA PATRIA, NONCHÈ PER GLI ATTI EROICI DI CUI SI È FATTO PROTAGONISTA, PROTEGGENDO TUTTI NOI DAL PERICOLO."
			},
			{
				167,
				"MIA NONNA AVREBBE SAPUTO FARE DI MEGLIO"
			},
			{
				168,
				"OTTIMO LAVORO!"
			},
			{
				169,
				"PUNTEGGIO FANTASTICO!"
			},
			{
				170,
				"GRANDIOSO!"
			},
			{
				171,
				"WOW! WOW! WOW!"
			},
			{
				172,
				"EHI, MA... SUL SERIO?"
			},
			{
				173,
				"SEI UN CYBORG!?"
			},
			{
				174,
				"COME HAI FATTO?"
			},
			{
				175,
				"SEI FORSE UN ALIENO?"
			},
			{
				176,
				"IMPOSSIBILE! INCREDIBILE!"
			},
			{
				177,
				"HAI ESAURITO L'ENERGIA"
			},
			{
				178,
				"VUOI RICARICARE IL TOSAERBA?"
			},
			{
				179,
				"NUOVO TIPO DI BATTERIA"
			},
			{
				180,
				"SBLOCCATO"
			},
			{
				181,
				"MIGLIOR PUNTEGGIO"
			},
			{
				182,
				"LIVELLO COMPLETATO"
			},
			{
				183,
				"LIVELLO {0}"
			},
			{
				184,
				"BUONA FORTUNA!"
			},
			{
				185,
				"A PRESTO"
			},
			{
				186,
				"PAUSA"
			},
			{
				187,
				"I MOSTRI DISTRUGGERANNO IL TOSAERBA SE LO LASCERAI SUL PRATO"
			},
			{
				188,
				"ACQUISTA"
			},
			{
				189,
				"IL PERIODO DI PROVA È TERMINATO"
			},
			{
				190,
				"PROVA"
			},
			{
				191,
				"GRATIS PER UN PERIODO DI TEMPO LIMITATO"
			},
			{
				192,
				"COMANDI"
			},
			{
				193,
				"CLASSICI"
			},
			{
				194,
				"ORIGINALI"
			},
			{
				195,
				"CIAO"
			},
			{
				200,
				"COMPLETA 16 LIVELLI DELLA STORIA PRINCIPALE PER SBLOCCARE LA MODALITÀ ESPERTO!"
			},
			{
				201,
				"TROVA LE PORTE SEGRETE NASCOSTE NEI PRATI PER SBLOCCARE NUOVI LIVELLI!"
			},
			{
				202,
				"FINALMENTE LA NOSTRA NUOVA ERBA STA GERMOGLIANDO! NON RESTA CHE TROVARE UN BUON FERTILIZZANTE!"
			},
			{
				203,
				"SARÀ MEGLIO RIPULIRE QUESTO CORTILE FINCHÉ CERCHIAMO LA CORRETTA MISCELA DI SOSTANZE CHIMICHE. NON DIMENTICARE CHE LA TUA BATTERIA PUÒ ESAURIRSI!"
			},
			{
				204,
				"ABBIAMO FERTILIZZATO UN ALTRO PRATO! ROCCE E ALTRI OSTACOLI RIDURRANNO LA DURATA DELLA TUA BATTERIA. CERCA DI EVITARLI!"
			},
			{
				205,
				"ANDIAMO AL LABORATORIO. HAI SVOLTO UN OTTIMO LAVORO! CI OCCUPEREMO DEGLI INDIRIZZI DA CUI HANNO ORIGINE I PROBLEMI!"
			},
			{
				206,
				"IMMERGI LA SCATOLA PER SUPERARE I CORSI D'ACQUA"
			},
			{
				207,
				"FAI IN MODO CHE LA SCATOLA NON FINISCA NEL FANGO"
			},
			{
				208,
				"LA SCATOLA PUÒ NEUTRALIZZARE I RAGGI LASER"
			},
			{
				209,
				"SPOSTA LA SCATOLA SUL PULSANTE PER DISATTIVARE IL RECINTO"
			},
			{
				210,
				"PREMI IL PULSANTE PER DISATTIVARE IL LASER PER 10 SECONDI"
			},
			{
				211,
				"FAI ATTENZIONE AGLI ATTACCHI DEI CANNONI DA GUARDIA"
			},
			{
				212,
				"GRANDE MONGRAS. QUANDO SOLLEVA LE BRACCIA, EVOCA GIGANTESCHE SPINE DI CACTUS E DI ALTRE PIANTE. STAI ALLA LARGA!"
			},
			{
				213,
				"AFFRETTATI! I MOSTRI STANNO INIZIANDO A MUTARE... ORA SONO PIÙ AGILI E VELOCI. LI ABBIAMO CHIAMATI FAGRAS."
			},
			{
				214,
				"IL FAGRAS DORATO È PIÙ RAPIDO DI QUELLO COMUNE. QUANDO SI SPOSTA, LASCIA DIETRO DI SÉ UNA SCIA DI SPINE SUL TERRENO."
			},
			{
				215,
				"IL FLOBEAT SALTA SULLO STESSO PUNTO, PRODUCENDO UN'ONDA D'URTO"
			},
			{
				216,
				"IL GRANDE FLOBEAT GENERA UN'ONDA D'URTO POTENTISSIMA, MA LENTA DA CARICARE. TIENILO A MENTE!"
			},
			{
				217,
				"IL MONESS È ESTREMAMENTE PERICOLOSO: SPUTA ACIDO NON APPENA QUALCUNO GLI APPARE DAVANTI"
			},
			{
				218,
				"POSIZIONA UNA SCATOLA DAVANTI A UN MONESS PER NEUTRALIZZARLO"
			},
			{
				219,
				"IL GRANDE MONESS DORATO È ANCORA PIÙ TEMIBILE. GENERA SCARICHE CHE SI PROPAGANO IN DIREZIONI DIVERSE"
			},
			{
				220,
				"OSSERVA ATTENTAMENTE IL SUO MODUS OPERANDI PER TOSARE L'ERBA SENZA PERDERE ENERGIA"
			},
			{
				222,
				"IL MONGRAS SVITATO È UN MOSTRO TOTALMENTE IMPREVEDIBILE CHE CORRE PER IL PRATO SENZA SEGUIRE UN PERCORSO SPECIFICO"
			},
			{
				223,
				"IL MONGRAS SVITATO DORATO CORRE, SALTA E GENERA SCARICHE CHE SI PROPAGANO LATERALMENTE "
			},
			{
				224,
				"CE LA PUOI FARE! ANCORA UN ULTIMO SFORZO... "
			},
			{
				226,
				"Sono disponibili degli omaggi!"
			},
			{
				227,
				"Ehi, sono arrivati degli omaggi. Riscuoti i tuoi omaggi!"
			},
			{
				228,
				"SCATOLA"
			},
			{
				229,
				"I tosaerba sono stati riparati!"
			},
			{
				230,
				"Evviva! Il meccanico ha finito di riparare tutti i tosaerba!"
			},
			{
				231,
				"Le mutazioni botaniche si stanno diffondendo!"
			},
			{
				232,
				"Abbiamo bisogno di te! Non c'è nessun altro che possa falciare le mutazioni botaniche."
			},
			{
				233,
				"NOTIFICHE ON"
			},
			{
				234,
				"NOTIFICHE OFF"
			},
			{
				235,
				"PROMOZIONE SPECIALE"
			},
			{
				236,
				"RUOTE DENTATE"
			},
			{
				237,
				"PACCHETTI"
			},
			{
				238,
				"QUESTO PACCHETTO È DISPONIBILE IN GARAGE"
			},
			{
				239,
				"FOGLIE DI ACERO"
			},
			{
				240,
				"SPARA AI PUCK DA HOCKEY"
			},
			{
				241,
				"PROMOZIONE LIMITA NEL TEMPO"
			},
			{
				242,
				"RICHIESTA"
			},
			{
				243,
				"GIRARE DI NUOVO"
			},
			{
				244,
				"NO GRAZIE"
			},
			{
				245,
				"DOPO"
			},
			{
				246,
				"CHRISTMAS"
			},
			{
				247,
				"FUOCHI D'ARTIFICIO"
			},
			{
				248,
				"DISPONIBILE FINO AL 07.01.2019"
			},
			{
				249,
				"XMAS"
			},
			{
				250,
				"NUOVI LIVELLI"
			},
			{
				251,
				"PRESTO"
			},
			{
				252,
				"SMETTERE"
			},
			{
				253,
				"Vuoi lasciare il gioco?"
			},
			{
				254,
				"SÌ"
			},
			{
				255,
				"NO"
			},
			{
				1001,
				"SPAVENTAPASSERI|SPAVENTA GLI UCCELLI 50 VOLTE"
			},
			{
				1002,
				"NOVE VITE|SPAVENTA I GATTI 15 VOLTE"
			},
			{
				1003,
				"CAN CHE ABBAIA|SPAVENTA I CANI 20 VOLTE"
			},
			{
				1004,
				"GIARDINIERE|TOSA 1.000 QUADRATI DI ERBA"
			},
			{
				1006,
				"WORLD RECORD|TOTALIZZA UN MIGLIOR PUNTEGGIO 50 VOLTE"
			},
			{
				1008,
				"SIGNOR PRESIDENTE|PARLA AL PRESIDENTE DEL PAESE"
			},
			{
				1010,
				"MEDAGLIA DA EROE|COMPLETA LA STORIA PRINCIPALE"
			},
			{
				1011,
				"OCCHIO DI FALCO|TROVA TUTTE LE PORTE SEGRETE"
			},
			{
				1012,
				"AGENTE SEGRETO|COMPLETA TUTTI I LIVELLI SEGRETI"
			},
			{
				1013,
				"JOYSTICK|TOTALIZZA 300 PUNTI NELLA MODALITÀ ESPERTO"
			},
			{
				1014,
				"JOYSTICK BIANCO|TOTALIZZA 500 PUNTI NELLA MODALITÀ ESPERTO"
			},
			{
				1015,
				"JOYSTICK D'ORO|TOTALIZZA 1.000 PUNTI NELLA MODALITÀ ESPERTO"
			},
			{
				1016,
				"DISTRUTTORE|ELIMINA 25 MOSTRI"
			},
			{
				1017,
				"SIGNORE DEL TEMPO|UTILIZZA RALLENTAMENTO"
			},
			{
				1018,
				"ODIO I MOSTRI|FAI SALTARE IN ARIA TUTTI I MOSTRI"
			},
			{
				1019,
				"SUBACQUEO|FINISCI IN ACQUA 20 VOLTE"
			},
			{
				1020,
				"MAIALE|FAI UN BAGNO NEL FANGO 20 VOLTE"
			},
			{
				1021,
				"FUORISTRADA|CALPESTA LA SABBIA 10 VOLTE"
			},
			{
				1022,
				"PARACADUTISTA|PRECIPITA DA UN DIRUPO"
			},
			{
				1023,
				"AVANGUARDIA|ACCEDI A UN LIVELLO SEGRETO NEL FUTURO PER LA PRIMA VOLTA"
			},
			{
				1024,
				"TERRA DEI DOLCI|RAGGIUNGI LA TERRA DEI DOLCI"
			},
			{
				1025,
				"PORTE DEL PARADISO|RAGGIUNGI L'ISOLA PARADISIACA"
			},
			{
				1027,
				"FAME DI ENERGIA|UTILIZZA ENERGIA AGGIUNTIVA 25 VOLTE"
			},
			{
				1028,
				"KAMIKAZE|AFFRONTA 25 MOSTRI"
			},
			{
				1031,
				"SONO UN CARRO ARMATO|NON ESISTONO OSTACOLI PER ME, VADO DOVE MI PARE DISTRUGGI 100 BARRIERE"
			},
			{
				1032,
				"LIVELLO DIO|RAGGIUNGI IL GRADO MASSIMO"
			},
			{
				1033,
				"GOCCIA|IMMERGI LA TUA PRIMA SCATOLA"
			},
			{
				1034,
				"SOLDI FACILI|COMPLETA IL PRIMO LIVELLO"
			},
			{
				1036,
				"BRUTTO TEMPO|BAGNATI SOTTO LA PIOGGIA"
			},
			{
				1038,
				"UCCISIONI MULTIPLE|UCCIDI PIÙ MOSTRI IN MENO DI 1 SECONDO"
			},
			{
				1039,
				"BOSS MONGRAS|COMPLETA IL LIVELLO BOSS"
			},
			{
				1040,
				"BOSS FAGRAS|COMPLETA IL LIVELLO BOSS"
			},
			{
				1041,
				"BOSS FLOBEAT|COMPLETA IL LIVELLO BOSS"
			},
			{
				1042,
				"BOSS MONESS|COMPLETA IL LIVELLO BOSS"
			},
			{
				1043,
				"BOSS MONGRAS SVITATO|COMPLETA IL LIVELLO BOSS"
			},
			{
				1045,
				"PIENO DI VITA|SBLOCCA IL LIVELLO DI PUNTI VITA MASSIMO"
			},
			{
				1046,
				"TUTTA L'ENERGIA|SBLOCCA IL LIVELLO DI ENERGIA MASSIMO"
			},
			{
				1047,
				"REGALO|RICEVI IL TUO PRIMO REGALO"
			},
			{
				1048,
				"QUADCOPTER|ELIMINA QUADCOPTER"
			},
			{
				1049,
				"ROBOT|ELIMINA ROBOT"
			}
		};

		/// <summary>
		/// Returns the table itself, not a copy. Readonly on the field only stops the field from
		/// being reassigned; it does not stop a caller from calling Add, Remove or the indexer
		/// setter on the returned dictionary. Any such change is seen by every later caller in the
		/// process. Reading the dictionary from several threads at once is fine as long as no
		/// thread writes to it at the same time.
		/// </summary>
		public static System.Collections.Generic.Dictionary<int, string> GetPhrases()
		{
			// The static initializer has finished before any static method body of the type runs,
			// so the field is already filled here and needs no null check or lock. If that
			// initializer had thrown, this line would never be reached.
			return PHRASES;
		}
	}
}
