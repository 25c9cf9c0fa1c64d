/*
 * Holds progress and five high scores as public int fields for JsonUtility.
 */
using System;

[Serializable]
public class SerializationScript
{
  public int progress_PC;

  public int highScore_FC1;

  public int highScore_FC2;

  public int highScore_FC3;

  public int highScore_FC4;

  public int highScore_FC5;
}
