/*
 * Emulates two Thumb routines on a shared RecompContext, reading and writing guest memory and
 * charging each block to the scheduler's Cycles counter. FUN_020BF3BC works on an object passed in
 * R0. It calls a method through the object's function table, has helpers compute two values into a
 * 28-byte stack frame, and compares each value with a limit read from the object. It then either
 * marks the object as settled and returns 4, or steps a state word at offset 0xF8 and returns the
 * first call's result. FUN_020BF49C copies bit 4 of a halfword field to an optional output pointer
 * and returns the word at offset 20. Both can be re-entered mid-body through pending-resume
 * checks, and both compare the final return target with the caller's link address and dispatch any
 * other target.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Title: FUN_020BF3BC
            /// Address: 0x020BF3BC
            /// </summary>
            public static void FUN_020BF3BC(LibRecomp.RecompContext ctx)
            {
                // The entry address is passed in decimal form; each resume address below pairs
                // with its label the same way, e.g. 34337746 goes with L_00BF3D2.
                NoteEntry(34337724);
                // Caller's return address with bit 0 cleared; the epilogue compares the popped
                // target against it to tell a normal return from a jump back into this body.
                uint _returnThumb = ctx.R14 & ~1u;
                // While the scheduler is resuming an unwound call chain, control jumps straight to
                // the label after the interrupted call site and skips the prologue, so the frame
                // already pushed on the guest stack is reused.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34337746)) goto L_00BF3D2;
                    if (TakePendingResume(34337766)) goto L_00BF3E6;
                    if (TakePendingResume(34337790)) goto L_00BF3FE;
                    if (TakePendingResume(34337796)) goto L_00BF404;
                    if (TakePendingResume(34337804)) goto L_00BF40C;
                    if (TakePendingResume(34337812)) goto L_00BF414;
                    if (TakePendingResume(34337818)) goto L_00BF41A;
                    if (TakePendingResume(34337826)) goto L_00BF422;
                    if (TakePendingResume(34337854)) goto L_00BF43E;
                    if (TakePendingResume(34337874)) goto L_00BF452;
                    if (TakePendingResume(34337892)) goto L_00BF464;
                    if (TakePendingResume(34337902)) goto L_00BF46E;
                    if (TakePendingResume(34337908)) goto L_00BF474;
                    if (TakePendingResume(34337926)) goto L_00BF486;
                    if (TakePendingResume(34337936)) goto L_00BF490;
                    if (TakePendingResume(34337938)) goto L_00BF492;
                    if (TakePendingResume(34337942)) goto L_00BF496;
                    if (TakePendingResume(34337944)) goto L_00BF498;
                }
                // Charges fetch cost for the entry block, split over the two address ranges its
                // instructions span.
                Cycles += CPUTiming.FetchCycles(0x20BF3A0, 2, true) + CPUTiming.FetchCycles(0x20BF3C0, 9, true);
                NoteBlock(ctx, 34337724);
                // Lets the scheduler run any due events before the body touches memory.
                if (Cycles >= NextEvent) HandleEvents(ctx, 34337724);

                // Pushes R4–R7 and LR as five words below SP, lowest register at the lowest
                // address.
                uint _origR13 = ctx.R13;
                uint _addr = _origR13 - 20;
                Memory.Write32(_addr, ctx.R4); Memory.Write32(_addr + 4, ctx.R5); Memory.Write32(_addr + 8, ctx.R6); Memory.Write32(_addr + 12, ctx.R7); Memory.Write32(_addr + 16, ctx.R14);
                // Subtracts the credit for the five sequential stores from Cycles.
                Cycles -= CPUTiming.SequentialSaving(_addr, 5, true);
                ctx.R13 = _origR13 - 20;
                // Reserves 28 bytes of locals. [SP] holds the first call's result, SP+4..15 is a
                // buffer read back after FUN_02029120, and SP+16..27 holds a copy of it whose
                // words at +16 and +24 feed the later tests.
                ctx.R13 = ctx.R13 - 28;
                // R5 keeps the object pointer for the whole routine, because R0 is overwritten by
                // each call.
                ctx.R5 = ctx.R0;
                ctx.R1 = ctx.R5;
                // R3 gets the object's first word, which is used as a table of function pointers.
                ctx.R3 = Loads.Word(ctx.R0);
                {
                    // R1 = object+0xF8, then the state word stored there, which becomes the second
                    // argument.
                    var _aSaved = ctx.R1;
                    { uint _b = 0xf8, _r = _aSaved + _b; ctx.V = ((_aSaved ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R1 = _r; }
                }
                // Together with the shift below, this makes R2 = 1<<12 = 0x1000 as the third
                // argument.
                ctx.R2 = 1;
                ctx.R1 = Loads.Word(ctx.R1);
                // Takes the entry at table offset 56 and calls it through LookupFunc with R0 =
                // object. R14 is the call site plus 1, so the callee returns in Thumb state.
                ctx.R3 = Loads.Word(ctx.R3 + 56);
                { uint _result = ctx.R2 << 12; ctx.N = _result >> 31 != 0; ctx.Z = _result == 0; ctx.C = (ctx.R2 >> (32 - 12) & 1) != 0; ctx.R2 = _result; }
                { var _t = ctx.R3; ctx.R14 = 34337747; Cycles += CPUTiming.JumpCycles(_t, ((uint)_t & 1) == 1); ctx.R14 = 34337747;; LookupFunc((uint)_t)(ctx); if (IsUnwinding && !TryResumeAt(34337746)) return; goto L_00BF3D2;; }
                // The table call's result is saved to [SP] below and is returned on every path
                // except the settled one.
                L_00BF3D2:
                Cycles += CPUTiming.FetchCycles(0x20BF3C0, 7, true) + CPUTiming.FetchCycles(0x20BF3E0, 3, true);
                // Sets up FUN_02029120 with R0 = SP+4, R1 = object+0xE8 and R2 = object+0x74 (0x44
                // plus 0x30).
                ctx.R2 = ctx.R5;
                ctx.R1 = ctx.R5;
                { uint _b = 0x44, _r = ctx.R2 + _b; ctx.R2 = _r; }
                // R4 keeps SP+4 so the buffer can be read back after the call.
                ctx.R4 = ctx.R13 + 4;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R4;
                { uint _b = 0xe8, _r = ctx.R1 + _b; ctx.R1 = _r; }
                { uint _b = 0x30, _r = ctx.R2 + _b; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.C = _r < ctx.R2; ctx.V = ((ctx.R2 ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R2 = _r; }
                Cycles += CPUTiming.JumpCycles(0x2029120, false); ctx.R14 = 34337767;; PushActiveCall(34337766);; Funcs.FUN_02029120(ctx);; PopActiveCall(); if (IsUnwinding && !TryResumeAt(34337766)) return; goto L_00BF3E6;
                L_00BF3E6:
                Cycles += 1 + CPUTiming.FetchCycles(0x20BF3E0, 12, true);
                // Copies the three words at SP+4 to SP+16 with paired load/store-multiple steps,
                // leaving R7 = SP+16 for a later call.
                ctx.R2 = ctx.R13 + 16;
                {
                    var _t = ctx.R4;
                    ctx.R0 = Memory.Read32(_t);
                    ctx.R1 = Memory.Read32(_t + 4);
                    { Cycles -= CPUTiming.SequentialSaving(_t, 2, false); }
                    ctx.R4 = ctx.R4 + 8;
                }
                ctx.R7 = ctx.R2;
                {
                    var _t = ctx.R2;
                    Memory.Write32(_t, ctx.R0);
                    Memory.Write32(_t + 4, ctx.R1);
                    { Cycles -= CPUTiming.SequentialSaving(_t, 2, true); }
                    ctx.R2 = ctx.R2 + 8;
                }
                // Third word of the copy: SP+12 goes to SP+24.
                ctx.R0 = Loads.Word(ctx.R4);
                Memory.Write32(ctx.R2, ctx.R0);
                // R6 = word at object+0x8C, the limit that both values are compared with below.
                ctx.R0 = ctx.R5;
                { uint _b = 0x8c, _r = ctx.R0 + _b; ctx.C = _r < ctx.R0; ctx.V = ((ctx.R0 ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
                ctx.R6 = Loads.Word(ctx.R0);
                // FUN_020281F0 is called with R0 = 0 and R1 still holding the second copied word.
                ctx.R0 = 0;
                { uint _result = ctx.R0; ctx.N = _result >> 31 != 0; ctx.Z = _result == 0; ctx.R0 = _result; }
                Cycles += CPUTiming.JumpCycles(0x20281f0, false); ctx.R14 = 34337791;; PushActiveCall(34337790);; Funcs.FUN_020281F0(ctx);; PopActiveCall(); if (IsUnwinding && !TryResumeAt(34337790)) return; goto L_00BF3FE;
                L_00BF3FE:
                Cycles += CPUTiming.FetchCycles(0x20BF3E0, 1, true) + CPUTiming.FetchCycles(0x20BF400, 2, true);
                {
                    // R1 = SP+16; FUN_020BF27C receives the previous call's result in R0 and the
                    // address of the copied block.
                    var _aSaved = ctx.R7;
                    { uint _b = 0, _r = _aSaved + _b; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.C = _r < _aSaved; ctx.V = ((_aSaved ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R1 = _r; }
                }
                Cycles += CPUTiming.JumpCycles(0x20bf27c, true); ctx.R14 = 34337797;; PushActiveCall(34337796);; Funcs.FUN_020BF27C(ctx);; PopActiveCall(); if (IsUnwinding && !TryResumeAt(34337796)) return; goto L_00BF404;
                L_00BF404:
                Cycles += CPUTiming.FetchCycles(0x20BF400, 3, true);
                // Takes the absolute value of the signed word at SP+16. Comparing with 0 leaves V
                // clear, so N==V means non-negative and the negation is skipped. For 0x80000000
                // the negation returns 0x80000000, which stays negative in the signed compare
                // below.
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                {
                    var _aSaved = ctx.R0;
                    { uint _b = 0, _r = _aSaved - _b; ctx.N = _r >> 31 != 0; ctx.V = ((_aSaved ^ _b) & (_aSaved ^ _r)) >> 31 != 0; }
                }
                if (ctx.N == ctx.V) { Cycles += CPUTiming.JumpCycles(0x20BF40C, true); goto L_00BF40C; }
                Cycles += CPUTiming.FetchCycles(0x20BF400, 1, true);
                ctx.R0 = 0u - ctx.R0;
                L_00BF40C:
                Cycles += CPUTiming.FetchCycles(0x20BF400, 3, true);
                // R4 = 1 when that absolute value is at most R6 in signed terms, and 0 otherwise.
                // With R6 = 100, -80 gives 80 and R4 = 1, while 150 gives R4 = 0.
                ctx.R4 = 1;
                {
                    var _aSaved = ctx.R0;
                    { uint _b = ctx.R6, _r = _aSaved - _b; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.C = _aSaved >= _b; ctx.V = ((_aSaved ^ _b) & (_aSaved ^ _r)) >> 31 != 0; }
                }
                if (ctx.Z || ctx.N != ctx.V) { Cycles += CPUTiming.JumpCycles(0x20BF414, true); goto L_00BF414; }
                Cycles += CPUTiming.FetchCycles(0x20BF400, 1, true);
                { uint _result = 0; ctx.N = _result >> 31 != 0; ctx.Z = _result == 0; ctx.R4 = _result; }
                L_00BF414:
                Cycles += CPUTiming.FetchCycles(0x20BF400, 3, true);
                // FUN_02027388 is passed SP+24, and its R0 result is the second value tested.
                ctx.R0 = ctx.R13 + 24;
                Cycles += CPUTiming.JumpCycles(0x2027388, true); ctx.R14 = 34337819;; PushActiveCall(34337818);; Funcs.FUN_02027388(ctx);; PopActiveCall(); if (IsUnwinding && !TryResumeAt(34337818)) return; goto L_00BF41A;
                L_00BF41A:
                Cycles += CPUTiming.FetchCycles(0x20BF400, 3, true);
                // R1 = 1 when the returned value is at most R6 (signed), else 0; the Z check makes
                // equality count as within the limit.
                ctx.R1 = 1;
                {
                    var _aSaved = ctx.R0;
                    { uint _b = ctx.R6, _r = _aSaved - _b; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.V = ((_aSaved ^ _b) & (_aSaved ^ _r)) >> 31 != 0; }
                }
                if (ctx.Z || ctx.N != ctx.V) { Cycles += CPUTiming.JumpCycles(0x20BF422, true); goto L_00BF422; }
                Cycles += CPUTiming.FetchCycles(0x20BF420, 1, true);
                ctx.R1 = 0;
                L_00BF422:
                Cycles += CPUTiming.FetchCycles(0x20BF420, 2, true);
                {
                    // The settled path runs only when both flags are 1; if either is 0, control
                    // goes to the per-flag state updates at L_00BF452.
                    var _aSaved = ctx.R4;
                    { uint _result = _aSaved; ctx.Z = _result == 0; }
                }
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x20BF452, true); goto L_00BF452; }
                Cycles += CPUTiming.FetchCycles(0x20BF420, 2, true);
                {
                    var _aSaved = ctx.R1;
                    { uint _result = _aSaved; ctx.Z = _result == 0; }
                }
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x20BF452, true); goto L_00BF452; }
                // Settled path: copies the word at object+120 into object+0xEC, then calls table
                // entry 24 with R0 = object and R1 = object+0xE8.
                Cycles += CPUTiming.FetchCycles(0x20BF420, 10, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = Loads.Word(ctx.R5 + 120);
                { uint _b = 0xec, _r = ctx.R0 + _b; ctx.R0 = _r; }
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R1 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R2 + 24);
                {
                    var _aSaved = ctx.R1;
                    { uint _b = 0xe8, _r = _aSaved + _b; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.C = _r < _aSaved; ctx.V = ((_aSaved ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R1 = _r; }
                }
                {
                    var _t = ctx.R2;
                    ctx.R14 = 34337855;; Cycles += CPUTiming.JumpCycles(_t, ((uint)_t & 1) == 1); ctx.R14 = 34337855;; LookupFunc((uint)_t)(ctx); if (IsUnwinding && !TryResumeAt(34337854)) return; goto L_00BF43E;
                }
                L_00BF43E:
                Cycles += CPUTiming.FetchCycles(0x20BF420, 1, true) + CPUTiming.FetchCycles(0x20BF440, 9, true);
                // R1 = 1<<8 = 0x100. In the word at object+0x100, bit 0x10 is cleared and bit 0x20
                // set, e.g. 0x13 becomes 0x23.
                ctx.R1 = 1;
                {
                    var _aSaved = ctx.R1;
                    { uint _r = _aSaved << 8; ctx.C = (_aSaved >> (32 - 8) & 1) != 0; ctx.R1 = _r; }
                }
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R1);
                ctx.R0 = 0x10;
                ctx.R2 = ctx.R2 & ~ctx.R0;
                ctx.R0 = 0x20;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
                // Returns 4 and jumps past the reload of [SP] at L_00BF496.
                ctx.R0 = 4;
                { uint _result = ctx.R0; ctx.N = _result >> 31 != 0; ctx.Z = _result == 0; ctx.R0 = _result; }
                Cycles += CPUTiming.JumpCycles(0x20BF498, true); goto L_00BF498;
                // First flag's update. It runs only when R4 = 1 and the state word at object+0xF8
                // is 1 or 3.
                L_00BF452:
                Cycles += CPUTiming.FetchCycles(0x20BF440, 2, true);
                {
                    var _aSaved = ctx.R4;
                    { uint _result = _aSaved; ctx.Z = _result == 0; }
                }
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x20BF474, true); goto L_00BF474; }
                Cycles += CPUTiming.FetchCycles(0x20BF440, 5, true);
                ctx.R0 = ctx.R5;
                { uint _b = 0xf8, _r = ctx.R0 + _b; ctx.R0 = _r; }
                ctx.R0 = Loads.Word(ctx.R0);
                {
                    var _aSaved = ctx.R0;
                    { uint _b = 1, _r = _aSaved - _b; ctx.Z = _r == 0; }
                }
                // Equality is tested by subtraction using only Z, so states 1 and 3 pass and any
                // other state goes to L_00BF474.
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x20BF464, true); goto L_00BF464; }
                Cycles += CPUTiming.FetchCycles(0x20BF460, 2, true);
                {
                    var _aSaved = ctx.R0;
                    { uint _b = 3, _r = _aSaved - _b; ctx.Z = _r == 0; }
                }
                if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x20BF474, true); goto L_00BF474; }
                L_00BF464:
                Cycles += CPUTiming.FetchCycles(0x20BF460, 4, true);
                // New state is 0 when the signed word at SP+24 is greater than zero and 2
                // otherwise, e.g. 5 gives 0 and -3 gives 2.
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                ctx.R2 = 0;
                {
                    var _aSaved = ctx.R0;
                    { uint _b = 0, _r = _aSaved - _b; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.V = ((_aSaved ^ _b) & (_aSaved ^ _r)) >> 31 != 0; }
                }
                // Branches over the assignment of 2 only for values greater than zero.
                if (!ctx.Z && ctx.N == ctx.V) { Cycles += CPUTiming.JumpCycles(0x20BF46E, true); goto L_00BF46E; }
                Cycles += CPUTiming.FetchCycles(0x20BF460, 1, true);
                ctx.R2 = 2;
                L_00BF46E:
                Cycles += CPUTiming.FetchCycles(0x20BF460, 3, true);
                ctx.R0 = ctx.R5;
                { uint _b = 0xf8, _r = ctx.R0 + _b; ctx.R0 = _r; }
                Memory.Write32(ctx.R0, ctx.R2);
                // Second flag's update reads the state again, so a state the first update has just
                // set to 0 or 2 is acted on here as well.
                L_00BF474:
                Cycles += CPUTiming.FetchCycles(0x20BF460, 2, true);
                {
                    // Skipped when R1 = 0; otherwise it runs only if the state is 2 or 0.
                    var _aSaved = ctx.R1;
                    { uint _b = 0, _r = _aSaved - _b; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.C = _aSaved >= _b; ctx.V = ((_aSaved ^ _b) & (_aSaved ^ _r)) >> 31 != 0; }
                }
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x20BF496, true); goto L_00BF496; }
                Cycles += CPUTiming.FetchCycles(0x20BF460, 4, true) + CPUTiming.FetchCycles(0x20BF480, 1, true);
                ctx.R0 = ctx.R5;
                { uint _b = 0xf8, _r = ctx.R0 + _b; ctx.R0 = _r; }
                ctx.R0 = Loads.Word(ctx.R0);
                {
                    var _aSaved = ctx.R0;
                    { uint _b = 2, _r = _aSaved - _b; ctx.Z = _r == 0; }
                }
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x20BF486, true); goto L_00BF486; }
                Cycles += CPUTiming.FetchCycles(0x20BF480, 2, true);
                {
                    var _aSaved = ctx.R0;
                    { uint _b = 0, _r = _aSaved - _b; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.C = _aSaved >= _b; ctx.V = ((_aSaved ^ _b) & (_aSaved ^ _r)) >> 31 != 0; }
                }
                if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x20BF496, true); goto L_00BF496; }
                L_00BF486:
                Cycles += CPUTiming.FetchCycles(0x20BF480, 3, true);
                // New state is 3 when the word at SP+16, read again from memory, is greater than
                // zero and 1 otherwise. Here the sign matters, not the absolute value taken
                // earlier in R0.
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                {
                    var _aSaved = ctx.R0;
                    { uint _b = 0, _r = _aSaved - _b; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.V = ((_aSaved ^ _b) & (_aSaved ^ _r)) >> 31 != 0; }
                }
                if (ctx.Z || ctx.N != ctx.V) { Cycles += CPUTiming.JumpCycles(0x20BF490, true); goto L_00BF490; }
                Cycles += CPUTiming.FetchCycles(0x20BF480, 2, true);
                ctx.R0 = 3;
                Cycles += CPUTiming.JumpCycles(0x20BF492, true); goto L_00BF492;
                L_00BF490:
                Cycles += CPUTiming.FetchCycles(0x20BF480, 1, true);
                ctx.R0 = 1;
                L_00BF492:
                Cycles += CPUTiming.FetchCycles(0x20BF480, 2, true);
                { uint _b = 0xf8, _r = ctx.R5 + _b; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.C = _r < ctx.R5; ctx.V = ((ctx.R5 ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R5 = _r; }
                Memory.Write32(ctx.R5, ctx.R0);
                L_00BF496:
                Cycles += CPUTiming.FetchCycles(0x20BF480, 1, true);
                // Returns the first table call's result saved at [SP].
                ctx.R0 = Loads.Word(ctx.R13);
                L_00BF498:
                Cycles += 1 + CPUTiming.FetchCycles(0x20BF480, 2, true);
                // Frees the 28 bytes of locals, then pops R4–R7 and the saved LR; the popped LR
                // becomes the return target.
                ctx.R13 = ctx.R13 + 28;
                uint _target;
                {
                    var _t = ctx.R13;
                    ctx.R4 = Memory.Read32(_t);
                    ctx.R5 = Memory.Read32(_t + 4);
                    ctx.R6 = Memory.Read32(_t + 8);
                    ctx.R7 = Memory.Read32(_t + 12);
                    var _aSaved = Memory.Read32(_t + 16);
                    { Cycles -= CPUTiming.SequentialSaving(_t, 5, false); }
                    ctx.R13 = _t + 20;
                    {
                        _target = _aSaved;
                        Cycles += CPUTiming.JumpCycles(_target, ((uint)_target & 1) == 1);
                        // A target other than the caller's return address is handled as a jump.
                        // Known labels in this body resume there, any other address inside the
                        // body throws JumpError, and an outside address is run through
                        // IndirectJump followed by TailJump with the original link.
                        if ((_target & ~1u) != _returnThumb)
                        {
                            switch (_target & ~1u)
                            {
                                case 34337746: goto L_00BF3D2;
                                case 34337804: goto L_00BF40C;
                                case 34337812: goto L_00BF414;
                                case 34337826: goto L_00BF422;
                                case 34337854: goto L_00BF43E;
                                case 34337874: goto L_00BF452;
                                case 34337892: goto L_00BF464;
                                case 34337902: goto L_00BF46E;
                                case 34337908: goto L_00BF474;
                                case 34337926: goto L_00BF486;
                                case 34337936: goto L_00BF490;
                                case 34337938: goto L_00BF492;
                                case 34337942: goto L_00BF496;
                                case 34337944: goto L_00BF498;
                                default:
                                    if ((_target & ~1u) is >= 34337726 and < 34337948)
                                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BF3BC", 34337946, _target);
                                    var _link = ctx.R14;
                                    IndirectJump(ctx, _target);
                                    TailJump(ctx, _link, _returnThumb);
                                    break;
                            }
                        }
                    }
                }
                // Sets the CPSR Thumb bit (0x20) from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_target & 1u) << 5, 255);
            }

            /// <summary>
            /// Title: FUN_020BF49C
            /// Address: 0x020BF49C
            /// </summary>
            public static void FUN_020BF49C(LibRecomp.RecompContext ctx)
            {
                NoteEntry(34337948);
                uint _returnThumb = ctx.R14 & ~1u;
                // Resume points for this routine; each maps a decimal address to its label.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34337966)) goto L_00BF4AE;
                    if (TakePendingResume(34337968)) goto L_00BF4B0;
                    if (TakePendingResume(34337970)) goto L_00BF4B2;
                }
                Cycles += CPUTiming.FetchCycles(0x20BF480, 2, true);
                NoteBlock(ctx, 34337948);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34337948);

                {
                    // When R1 is zero nothing is stored, and only the load at offset 20 runs.
                    var _aSaved = ctx.R1;
                    { uint _b = 0, _r = _aSaved - _b; ctx.N = _r >> 31 != 0; ctx.Z = _r == 0; ctx.C = _aSaved >= _b; ctx.V = ((_aSaved ^ _b) & (_aSaved ^ _r)) >> 31 != 0; }
                }
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x20BF4B2, true); goto L_00BF4B2; }
                Cycles += CPUTiming.FetchCycles(0x20BF4A0, 5, true);
                // Shifting the halfword left 27 then right 31 isolates bit 4, e.g. 0x0030 gives 1
                // and 0x0020 gives 0.
                ctx.R2 = Loads.Halfword(ctx.R0 + 36);
                ctx.R2 = ctx.R2 << 27;
                ctx.R2 = ctx.R2 >> 31;
                {
                    var _aSaved = ctx.R2;
                    { uint _b = 1, _r = _aSaved - _b; ctx.Z = _r == 0; ctx.C = _aSaved >= _b; ctx.V = ((_aSaved ^ _b) & (_aSaved ^ _r)) >> 31 != 0; }
                }
                // The compare with 1 turns the bit into an explicit 1 or 0 before it is stored.
                if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x20bf4ae, true); goto L_00BF4AE; }
                Cycles += CPUTiming.FetchCycles(0x20BF4A0, 2, true);
                ctx.R2 = 1;
                { uint _result = ctx.R2; ctx.N = _result >> 31 != 0; ctx.Z = _result == 0; ctx.R2 = _result; }
                Cycles += CPUTiming.JumpCycles(0x20bf4b0, true); goto L_00BF4B0;
                L_00BF4AE:
                Cycles += CPUTiming.FetchCycles(0x20BF4A0, 1, true);
                ctx.R2 = 0;
                { uint _result = ctx.R2; ctx.N = _result >> 31 != 0; ctx.Z = _result == 0; ctx.R2 = _result; }
                L_00BF4B0:
                Cycles += CPUTiming.FetchCycles(0x20BF4A0, 1, true);
                // Writes a full 32-bit word at R1, even though the flag came from a halfword.
                Memory.Write32(ctx.R1, ctx.R2);
                L_00BF4B2:
                while (true)
                {
                    Cycles += CPUTiming.FetchCycles(0x20BF4A0, 2, true);
                    // R0 still holds the object pointer, since nothing above changed it; the word
                    // at offset 20 replaces it as the return value.
                    ctx.R0 = Loads.Word(ctx.R0 + 20);
                    var _aSaved = ctx.R14;
                    // Returns through R14 directly. Any other link value is sent to a label here,
                    // rejected with JumpError if it falls inside this body, or else run as an
                    // indirect jump followed by TailJump.
                    Cycles += CPUTiming.JumpCycles(_aSaved, ((uint)_aSaved & 1) == 1);
                    if ((_aSaved & ~1u) == _returnThumb) break;
                    switch (_aSaved & ~1u)
                    {
                        case 34337966: goto L_00BF4AE;
                        case 34337968: goto L_00BF4B0;
                        // L_00BF4B2 is the loop head itself, so resuming there re-runs the load.
                        case 34337970: continue;
                        default:
                            if ((_aSaved & ~1u) is >= 34337950 and < 34337974)
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BF49C", 34337972, _aSaved);
                            var _link = ctx.R14;
                            var _target = _aSaved;
                            IndirectJump(ctx, _target);
                            TailJump(ctx, _link, _returnThumb);
                            break;
                    }
                    // Leaves the loop after a tail jump as well, so the CPSR update below still
                    // runs.
                    break;
                }
                // Takes the Thumb bit from R14, because this return does not pop an address from
                // the stack.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
