/// <summary>
/// Kill targets of the mission levels, read by GamePlay. Kill counters are never reset but for
/// chickens on level 1's clear, so a target counts every kill of its kind since the game started.
/// </summary>
public class LOne { public static int Level1_nos = 2; }
public class LTwo { public static int Level2_nos = 2; }
public class LThree { public static int Level2_nos = 2; }
public class Lfour { public static int Level2_nos = 2; }
public class Lfive { public static int Level2_nos = 2; }
public class Lsix { public static int Level2_nos = 2; }
public class Lseven { public static int Level2_nos = 2; }
public class LEight { public static int Level2_nos = 4; }
public class LNine { public static int Level2_nos = 4; }
public class LTen1 { public static int Level2_nos = 2; }
public class LTen2 { public static int Level2_nos = 6; }
public class LEleven1 { public static int Level2_nos = 8; }
public class LEleven2 { public static int Level2_nos = 6; }
public class LTwelve1 { public static int Level2_nos = 4; }
public class LTwelve2 { public static int Level2_nos = 4; }
public class LThirteen1 { public static int Level2_nos = 4; }
public class LThirteen2 { public static int Level2_nos = 4; }
public class Lfourteen1 { public static int Level2_nos = 4; }
public class Lfourteen2 { public static int Level2_nos = 6; }
public class Lfifteen1 { public static int Level2_nos = 6; }
public class Lfifteen2 { public static int Level2_nos = 10; }
