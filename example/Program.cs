/*
 * Encodes an integer and a float into eight-bit chromosomes, decodes them back, then prints a
 * uniform crossover child and a one-bit mutant.
 */
using System;
using GeneticOperators;

BinaryChromosome chromosome = new BinaryChromosome(8, 5, -5);

string fromInt = chromosome.CreateChromosome(5);
Console.WriteLine($"5 -> {fromInt} -> {chromosome.DecodeChromosome(fromInt)}");

string fromFloat = chromosome.CreateChromosome(-2.5f);
double back = chromosome.BinaryValueToDouble(-5, 5, 8, chromosome.DecodeChromosome(fromFloat), 3);
Console.WriteLine($"-2.5 in [-5, 5] -> {fromFloat} -> {back}");

string child = chromosome.UniformCrossOver("11110000", "11001100");
Console.WriteLine($"11110000 x 11001100 -> {child}");

// MutateBit takes a single character, so the rest of the child string is appended unchanged.
string mutant = Mutation.MutateBit(child[0]) + child.Substring(1);
Console.WriteLine($"{child} with its first bit flipped -> {mutant}");
