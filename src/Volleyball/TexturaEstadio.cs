/*
 * Sixteen values in the same order as the tournaments in TournamentManager.Torneos.
 */
namespace Volleyball{
	public enum TexturaEstadio {
		ClearwaterFL, MilwaukeeWI, SanDiegoCA,
		AustinTX, SeattleWA, SanFranciscoCA, NYCNY, ChicagoIL, HuntingtonBeachCA, HermosaBeachCA, ManhattanBeachCA,
		CopaRound1, CopaRound2, CopaQuarterfinals, CopaSemifinals, CopaFinals
	}
}
