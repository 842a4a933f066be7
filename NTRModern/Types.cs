/*
 * Small enums naming the console model, processor, language and save memory type.
 */
namespace NTRModern;

public enum Model { DS, DSLite, DSi }
public enum Processor { ARM9, ARM7 }
public enum Language { Japanese, English, French, German, Italian, Spanish = 5 }
public enum SaveType { None, EEPROM512, EEPROM8K, EEPROM64K, EEPROM128K }
