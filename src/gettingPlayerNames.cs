/*
 * Shared state passed between scenes through static fields. The selection screens write the chosen
 * Yo Nunca and Verdad o Atrevimiento modes here, and the game scripts read them along with the
 * player lists, the language and the drawn Ring of Fire cards.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// A value type, so a player read from a list is a copy, and changing it does not change the list.
/// </summary>
public struct player
{
    public string name { get; set; }
    public string gender { get; set; }
};

public static class globalModes
{
    [Header("Variables per el mode YO NUNCA")]
    public static int yn_total = 0;
    public static bool yn_adolescentes = false;
    public static bool yn_sexo = false;
    public static bool yn_masturbarse = false;
    public static bool yn_verguenza = false;
    public static bool yn_instituto = false;
    public static bool yn_alcoholdrogas = false;
    public static bool yn_trabajo = false;
    public static bool yn_asqueroso = false;

    [Header("Variables per el mode VERDAD O ATREVIMIENTO")]
    public static int voa_total = 0;
    public static bool voa_suave = false;
    public static bool voa_picante = false;

    [Header("Variables VARIES")]
    public static List<player> playerList = new List<player>();

    public static List<player> ROFplayers =  new List<player>();
    public static int dePlayers = 2;

    public static string idioma = "ingles";

    [Header("Variables per el mode RING OF FIRE")]
    public static bool[] cardsAlreadyTaken = new bool[52];

    [Header("Variables per valorar la app")]
    public static float timePlayed = 0;
    public static int timesGoneHome = 0;


}
