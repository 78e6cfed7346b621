/*
 * The search operations of AlphabetTextureAndSound: the members of the OperationType that the other
 * components nest. UniDDatabaseCs goes by the member's name.
 */
[System.Serializable]
public enum TypeOfOperation
{
	All, Equals, Contains, Greater, GreaterThanOrEqual, LessThan, LessThanOrEqual, Between
}
