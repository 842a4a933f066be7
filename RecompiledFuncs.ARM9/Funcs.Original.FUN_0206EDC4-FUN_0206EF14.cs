/*
 * Runs three ARM9 Thumb routines against the emulated CPU state in ctx, charging each step's cost
 * to NTRModern.ARM9.Scheduler.Cycles and calling HandleEvents at entry once Cycles reaches
 * NextEvent. FUN_0206EDC4 updates several 16-bit counters, a flags halfword and a word in a
 * structure whose address arrives in R0. On some paths it also calls FUN_0206E914, passing
 * pointers to two stack locals and acting on what that call leaves in them. FUN_0206EF00 and
 * FUN_0206EF14 each copy three words from a fixed address into the buffer at R0. Each method
 * records its entry return address and compares it with the address it finally returns through,
 * dispatching any mismatch itself.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Works on the structure at R0 (kept in R4). It returns at once if the word at +0xB8
            /// is zero or bit 2 of the flags halfword at +0xC0 is set. Otherwise it steps the
            /// countdown at +0xB6 and increments +0xB2. Unless +0xB4 holds 0xFFFF, it decrements
            /// +0xB0 and calls FUN_0206E914 when that counter drops to zero or below. Finally, when
            /// +0xB4 is 0xFFFF and flags bit 1 is set, it zeroes +0xB0, +0xB2 and +0xB4.
            /// </summary>
            public static void FUN_0206EDC4(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0206EDC4u);
                // The entry return address with the Thumb bit (bit 0) cleared; the epilogue
                // compares the popped return address against it to tell a normal return from a
                // redirected one.
                uint __returnToCaller = ctx.R14 & unchecked((uint)(~1));
                // A pending resume re-enters this method part way through: the first address that
                // TakePendingResume accepts picks the label, and the prologue, including the
                // register push and frame setup, is skipped.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EDDEu))
                        goto L_0206EDDE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EDE0u))
                        goto L_0206EDE0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EE18u))
                        goto L_0206EE18;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EE1Au))
                        goto L_0206EE1A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EE2Eu))
                        goto L_0206EE2E;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EE86u))
                        goto L_0206EE86;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EEA4u))
                        goto L_0206EEA4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EEB8u))
                        goto L_0206EEB8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EEC0u))
                        goto L_0206EEC0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EECEu))
                        goto L_0206EECE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EEF8u))
                        goto L_0206EEF8;
                }
                // Charges the entry block before the event check, so HandleEvents sees a cycle
                // count that includes this block.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EDC0u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206EDC4u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206EDC4u);
                // Pushes R4, R5 and LR in ascending order (R4 lowest) into 12 bytes; the epilogue
                // reads them back from the same offsets.
                ctx.R13 = ctx.R13 - 12u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R14);
                // The push's cost is reduced by SequentialSaving for the three consecutive words,
                // just as the matching pop does in the epilogue.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 3, true);
                // Reserves a 20-byte frame: SP+0, +4 and +8 hold the three stack arguments for
                // FUN_0206E914, SP+12 is a halfword it fills, and SP+16 is a word zeroed before
                // the call.
                ctx.R13 = ctx.R13 - 0x14;
                // R4 holds the structure base for the whole method; as a callee-saved register
                // under the ARM calling convention it still addresses the structure after the call
                // to FUN_0206E914.
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R0 + 0xb8u;
                // The word at +0xB8 gates the whole routine and later becomes the first argument
                // of FUN_0206E914.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                {
                    // Compare with zero; only Z is read, by the branch just below.
                    var _rd = ctx.R0;
                    var _op2 = 0u;
                    var rhs = (uint)_op2;
                    var result = unchecked(_rd - rhs);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = (uint)_rd >= rhs;
                    ctx.V = ((int)(_rd ^ _op2) & (int)(_rd ^ result)) < 0;
                } ;
                // A zero word takes the branch and falls through to L_0206EDDE, which leads
                // straight to the epilogue.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EDDEu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EDC0u, 6, true);
                    ctx.R0 = ctx.R4;
                    {
                        var lhs = (uint)ctx.R0;
                        var rhs = (uint)0xC0;
                        var sum = unchecked(lhs + rhs);
                        ctx.V = (((lhs ^ sum) & (rhs ^ sum)) & 0x80000000u) != 0;
                        ctx.R0 = sum;
                    } ;
                    ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                    // Isolates bit 2 of the flags halfword: shifting left 29 moves bit 2 to bit
                    // 31, and shifting right 31 brings it down to bit 0. For example 0x0004 gives
                    // 0x80000000, then 1, so Z is false and the method returns early.
                    ctx.R0 = ctx.R0 << 29;
                    ctx.C = (ctx.R0 & 0x40000000u) != 0;
                    ctx.R0 = ctx.R0 >> 31;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = (int)ctx.R0 == 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EDE0u, true);
                        goto L_0206EDE0;
                    }
                }
// Reached when the +0xB8 word is zero or flags bit 2 is set; it only adds the cost of the jump to
// the epilogue.
L_0206EDDE:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EDC0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EEF8u, true);
                goto L_0206EEF8;
// The halfword at +0xB6 is a countdown; if it is already zero, control skips straight to the
// clearing path at L_0206EE1A.
L_0206EDE0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EDE0u, 5, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb6u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                {
                    var lhs = (uint)ctx.R0;
                    var rhs = (uint)0;
                    ctx.Z = (int)(unchecked(lhs - rhs)) == 0;
                } ;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EE1Au, true);
                    goto L_0206EE1A;
                }
                // Decrements the countdown and reloads it. Write16 keeps only the low 16 bits, and
                // the zero test above rules out wrapping from 0 down to 0xFFFF.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EDE0u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE00u, 1, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb6u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R0 - (uint)1;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb6u;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb6u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                {
                    var lhs = (uint)ctx.R0;
                    var rhs = (uint)0;
                    ctx.Z = (int)(unchecked(lhs - rhs)) == 0;
                } ;
                // If the decrement reached zero, L_0206EE18 flows into the same clearing path as a
                // countdown that was already zero. For example 1 becomes 0 and flags bit 0 is
                // cleared, while 3 becomes 2 and bit 0 is set.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EE18u, true);
                }
                else
                {
                    // Clearing bit 0 and then setting it leaves bit 0 set and the other bits
                    // unchanged; for example 0x0006 becomes 0x0007.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE00u, 11, true);
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + 0xc0u;
                    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                    ctx.R0 = (uint)1;
                    ctx.R1 = (uint)ctx.R1 & ~ctx.R0;
                    ctx.R0 = (uint)1;
                    ctx.R1 = (uint)ctx.R1 | ctx.R0;
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + 0xc0u;
                    NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EE2Eu, true);
                    goto L_0206EE2E;
                }
// Only adds the cost of the taken branch, then continues into L_0206EE1A.
L_0206EE18:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE00u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EE1Au, true);
// Clears flags bit 0 and zeroes the word at +0x60, the same outcome as when a countdown result of
// zero comes back from FUN_0206E914.
L_0206EE1A:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE00u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE20u, 7, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xc0u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R0 = (uint)1;
                ctx.R1 = (uint)ctx.R1 & ~ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xc0u;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = (uint)0;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x60, ctx.R0);
// Increments the halfword at +0xB2 on every path that gets past the early exits; 0xFFFF wraps to 0
// because Write16 truncates 0x10000.
L_0206EE2E:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE20u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE40u, 4, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb2u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R0 + (uint)1;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb2u;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb4u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                // Charges the word read that supplies the 0xFFFF constant.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0206EEFCu);
                ctx.R0 = (uint)0xFFFF;
                {
                    var lhs = (uint)ctx.R1;
                    var rhs = (uint)ctx.R0;
                    ctx.Z = (int)(unchecked(lhs - rhs)) == 0;
                } ;
                // A value of 0xFFFF at +0xB4 skips both the +0xB0 countdown and the call, and goes
                // straight to the reset check at L_0206EECE.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EECEu, true);
                    goto L_0206EECE;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE40u, 11, true);
                ctx.R2 = (uint)0xB0;
                // Loads +0xB0 sign-extended, decrements it and reloads it, so the test below is
                // signed. For example 5 becomes 4 and skips the call, 1 becomes 0 and makes the
                // call, and 0 becomes -1 and also makes the call.
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R2);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb0u;
                ctx.R3 = ctx.R1 - (uint)1;
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 0xb0u;
                NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R3);
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R2);
                {
                    var lhs = (uint)ctx.R1;
                    var rhs = (uint)0;
                    var result = unchecked(lhs - rhs);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.V = ((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0;
                } ;
                // This is the ARM signed greater-than condition. Against a zero operand V always
                // comes out false, so it reduces to the new value being greater than 0.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EECEu, true);
                    goto L_0206EECE;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE40u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE60u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE80u, 3, true);
                // R5 is set to 0 here and, being callee-saved, is still 0 at L_0206EEB8, where it
                // clears the word at +0x60.
                ctx.R5 = (uint)0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R5);
                // R0 still holds R4+0xB0 from the decrement above, so the first stack argument
                // points at the +0xB0 counter. The next two arguments point at the locals at SP+12
                // and SP+16.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0, ctx.R0);
                ctx.R0 = ctx.R13 + 12u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R13 + 16u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R4;
                ctx.R2 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb8u;
                ctx.R1 = ctx.R1 + 0xacu;
                ctx.R2 = ctx.R2 + 0xbcu;
                ctx.R3 = ctx.R4;
                // Register arguments: R0 is the +0xB8 word, R1 the +0xAC word, R2 the +0xBC word
                // and R3 a pointer to the +0xB4 halfword.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                {
                    var lhs = (uint)ctx.R3;
                    var rhs = (uint)0xB4;
                    var sum = unchecked(lhs + rhs);
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (((lhs ^ sum) & (rhs ^ sum)) & 0x80000000u) != 0;
                    ctx.R3 = sum;
                } ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206E914u, true);
                // The return address is 0x0206EE86 with bit 0 set, which marks Thumb state for the
                // return.
                ctx.R14 = 0x0206EE87u;
                // The active-call bracket records where this frame resumes. If unwinding is in
                // progress after the call and TryResumeAt does not accept 0x0206EE86, the method
                // returns without running the epilogue.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0206EE86u);
                Funcs.FUN_0206E914(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206EE86u)) return;
L_0206EE86:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE80u, 4, true);
                ctx.R0 = ctx.R13 + 12u;
                // Reads the halfword that FUN_0206E914 was given a pointer to at SP+12.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                {
                    var lhs = (uint)ctx.R1;
                    var rhs = (uint)0;
                    ctx.Z = (int)(unchecked(lhs - rhs)) == 0;
                } ;
                // A nonzero result becomes the new +0xB6 countdown and sets flags bit 0. A zero
                // result with a zero countdown clears bit 0. A zero result with a nonzero
                // countdown leaves the flags and +0x60 untouched.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EEA4u, true);
                    goto L_0206EEA4;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE80u, 5, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb6u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                {
                    var lhs = (uint)ctx.R0;
                    var rhs = (uint)0;
                    ctx.Z = (int)(unchecked(lhs - rhs)) == 0;
                } ;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EEC0u, true);
                    goto L_0206EEC0;
                }
                // R1 carries the flags value with bit 0 cleared into the shared store at
                // L_0206EEB8.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EE80u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EEA0u, 2, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xc0u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R0 = (uint)1;
                ctx.R1 = (uint)ctx.R1 & ~ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EEB8u, true);
                goto L_0206EEB8;
// Stores R1, the halfword returned through SP+12, as the new countdown, then prepares the flags
// value with bit 0 set for L_0206EEB8.
L_0206EEA4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EEA0u, 10, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb6u;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xc0u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R0 = (uint)1;
                ctx.R1 = (uint)ctx.R1 & ~ctx.R0;
                ctx.R0 = (uint)1;
                ctx.R1 = (uint)ctx.R1 | ctx.R0;
// Both paths store their prepared flags value and zero the word at +0x60 with R5.
L_0206EEB8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EEA0u, 4, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xc0u;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x60, ctx.R5);
// The word at +0x60 takes the value FUN_0206E914 left at SP+16 only when +0x60 is currently zero
// and that value is nonzero; otherwise it is left alone.
L_0206EEC0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EEC0u, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x60);
                {
                    var lhs = (uint)ctx.R0;
                    var rhs = (uint)0;
                    ctx.Z = (int)(unchecked(lhs - rhs)) == 0;
                } ;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EECEu, true);
                    goto L_0206EECE;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EEC0u, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
                {
                    var lhs = (uint)ctx.R0;
                    var rhs = (uint)0;
                    ctx.Z = (int)(unchecked(lhs - rhs)) == 0;
                } ;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EECEu, true);
                    goto L_0206EECE;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EEC0u, 1, true);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x60, ctx.R0);
// Reloads +0xB4, which FUN_0206E914 received a pointer to, so this check sees any value that call
// stored.
L_0206EECE:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EEC0u, 6, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb4u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0206EEFCu);
                ctx.R0 = (uint)0xFFFF;
                {
                    var lhs = (uint)ctx.R1;
                    var rhs = (uint)ctx.R0;
                    var result = unchecked(lhs - rhs);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0;
                } ;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EEF8u, true);
                    goto L_0206EEF8;
                }
                // A reset happens only when +0xB4 is 0xFFFF and flags bit 1 is set; any other
                // value goes to the epilogue.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EEC0u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EEE0u, 3, true);
                ctx.R0 = ctx.R4;
                {
                    var lhs = (uint)ctx.R0;
                    var rhs = (uint)0xC0;
                    var sum = unchecked(lhs + rhs);
                    ctx.V = (((lhs ^ sum) & (rhs ^ sum)) & 0x80000000u) != 0;
                    ctx.R0 = sum;
                } ;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                // Shifting left 30 and then right 31 isolates flags bit 1; for example 0x0002
                // gives 1.
                ctx.R0 = ctx.R0 << 30;
                ctx.C = (ctx.R0 & 0x40000000u) != 0;
                ctx.R0 = ctx.R0 >> 31;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = (int)ctx.R0 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EEF8u, true);
                    goto L_0206EEF8;
                }
                // Zeroes the halfwords at +0xB2, +0xB4 and +0xB0. R4 is moved to +0xB0 only to
                // address the last store; the epilogue restores the caller's R4.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EEE0u, 9, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = (uint)0;
                ctx.R0 = ctx.R0 + 0xb2u;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xb4u;
                {
                    var lhs = (uint)ctx.R4;
                    var rhs = (uint)0xB0;
                    var sum = unchecked(lhs + rhs);
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (((lhs ^ sum) & (rhs ^ sum)) & 0x80000000u) != 0;
                    ctx.R4 = sum;
                } ;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                NTRModern.ARM9.Memory.Write16(ctx.R4, (ushort)ctx.R1);
// Drops the 20-byte frame, then pops R4, R5 and the saved return address pushed by the prologue.
L_0206EEF8:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EEE0u, 2, true);
                ctx.R13 = ctx.R13 + 0x14;
                uint _spSave_20517 = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_spSave_20517 + 0);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_spSave_20517 + 4);
                uint __restoreLR = NTRModern.ARM9.Memory.Read32(_spSave_20517 + 8);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_spSave_20517, 3, false);
                ctx.R13 = _spSave_20517 + 12u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__restoreLR, (__restoreLR & 1u) != 0);
                // A popped return address that differs from the entry one is first matched against
                // this method's own labels and, if none matches, checked against the method's
                // body.
                if ((__restoreLR & unchecked((uint)(~1))) != __returnToCaller)
                {
                    switch (__restoreLR & unchecked((uint)(~1)))
                    {
                        case 0x0206EDDE: goto L_0206EDDE;
                        case 0x0206EDE0: goto L_0206EDE0;
                        case 0x0206EE18: goto L_0206EE18;
                        case 0x0206EE1A: goto L_0206EE1A;
                        case 0x0206EE2E: goto L_0206EE2E;
                        case 0x0206EEA4: goto L_0206EEA4;
                        case 0x0206EEB8: goto L_0206EEB8;
                        case 0x0206EEC0: goto L_0206EEC0;
                        case 0x0206EECE: goto L_0206EECE;
                        case 0x0206EEF8: goto L_0206EEF8;
                    }
                    // The unsigned subtraction folds both bounds into one test: 0x0206EDC6 + 0x13A
                    // = 0x0206EF00, so any target from 0x0206EDC6 up to 0x0206EEFF that is not a
                    // label throws. Lower addresses wrap to large values and pass through.
                    if ((__restoreLR & unchecked((uint)(~1))) - 0x0206EDC6u < 0x13Au) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206EDC4", 0x0206EEFAu, __restoreLR);
                    var __ret = ctx.R14;
                    // Targets outside the method continue through IndirectJump, then TailJump with
                    // the current R14 and the entry return address.
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __restoreLR);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __ret, __returnToCaller);
                }
                // Sets the T bit (CPSR bit 5, 0x20) from bit 0 of the return address, so the caller
                // continues in the instruction set its return address names.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__restoreLR & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Copies three words from the fixed address 0x20E4D38 to the buffer at R0, then
            /// returns through LR.
            /// </summary>
            public static void FUN_0206EF00(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0206EF00u);
                uint __returnToCaller = ctx.R14 & unchecked((uint)(~1));
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF00u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206EF00u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206EF00u);
                // Charges the word read at 0x0206EF10 that supplies the source address loaded into
                // R2.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0206EF10u);
                ctx.R2 = unchecked((uint)0x20E4D38);
                {
                    // Sets R3 = R0 as the destination pointer. Because the added operand is zero,
                    // C and V always come out false, while N and Z follow R0.
                    var lhs = (uint)ctx.R0;
                    var rhs = (uint)0;
                    var sum = unchecked(lhs + rhs);
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (((lhs ^ sum) & (rhs ^ sum)) & 0x80000000u) != 0;
                    ctx.R3 = sum;
                } ;
                // Loads two consecutive words and advances the source by 8. The second word's cost
                // is reduced by SequentialSaving.
                uint _addrLoad_20682 = ctx.R2;
                var _loadSrc_294784 = _addrLoad_20682;
                ctx.R0 = NTRModern.ARM9.Memory.Read32(_loadSrc_294784 + 0);
                ctx.R1 = NTRModern.ARM9.Memory.Read32(_loadSrc_294784 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_loadSrc_294784, 2, false);
                ctx.R2 = _addrLoad_20682 + 8u;
                // Stores the two words at the destination and advances it by 8, so the third word
                // lands at R0+8.
                var _baseStore_231 = ctx.R3;
                var _storeAddr_666 = _baseStore_231;
                NTRModern.ARM9.Memory.Write32(_storeAddr_666 + 0, ctx.R0);
                NTRModern.ARM9.Memory.Write32(_storeAddr_666 + 4, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_storeAddr_666, 2, true);
                ctx.R3 = _baseStore_231 + 8u;
                // The third word completes a 12-byte copy. R2 and R3 are left pointing at the
                // copied word, not past it.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R0);
                var __jmpTarget = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)__jmpTarget, (__jmpTarget & 1u) != 0);
                // 0x0206EF02 + 0x12 = 0x0206EF14, so a return target inside this method's body,
                // from 0x0206EF02 to 0x0206EF13, throws. Other mismatching targets go through
                // IndirectJump and TailJump.
                if ((__jmpTarget & unchecked((uint)(~1))) != __returnToCaller)
                {
                    if ((__jmpTarget & unchecked((uint)(~1))) - 0x0206EF02u < 0x12u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206EF00", 0x0206EF0Cu, __jmpTarget);
                    var __ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __jmpTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __ret, __returnToCaller);
                }
                // Sets the T bit (0x20) from LR bit 0, so execution continues in the instruction
                // set named by the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Copies three words from the fixed address 0x20E4D20 to the buffer at R0 in the same
            /// way as FUN_0206EF00, then returns through LR.
            /// </summary>
            public static void FUN_0206EF14(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0206EF14u);
                uint __returnToCaller = ctx.R14 & unchecked((uint)(~1));
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF00u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF20u, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206EF14u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206EF14u);
                // Charges the word read at 0x0206EF24 that supplies the source address.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0206EF24u);
                ctx.R2 = unchecked((uint)0x20E4D20);
                {
                    var lhs = (uint)ctx.R0;
                    var rhs = (uint)0;
                    var sum = unchecked(lhs + rhs);
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (((lhs ^ sum) & (rhs ^ sum)) & 0x80000000u) != 0;
                    ctx.R3 = sum;
                } ;
                // Copies two words, then a third through the advanced pointers, for 12 bytes in
                // all from R0 to R0+11.
                uint _addrLoad_20671 = ctx.R2;
                var _loadSrc_294824 = _addrLoad_20671;
                ctx.R0 = NTRModern.ARM9.Memory.Read32(_loadSrc_294824 + 0);
                ctx.R1 = NTRModern.ARM9.Memory.Read32(_loadSrc_294824 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_loadSrc_294824, 2, false);
                ctx.R2 = _addrLoad_20671 + 8u;
                var _baseStore_213 = ctx.R3;
                var _storeAddr_665 = _baseStore_213;
                NTRModern.ARM9.Memory.Write32(_storeAddr_665 + 0, ctx.R0);
                NTRModern.ARM9.Memory.Write32(_storeAddr_665 + 4, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_storeAddr_665, 2, true);
                ctx.R3 = _baseStore_213 + 8u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R0);
                var __jmpTarget = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)__jmpTarget, (__jmpTarget & 1u) != 0);
                // 0x0206EF16 + 0x12 = 0x0206EF28, so a mismatched return target from 0x0206EF16 to
                // 0x0206EF27 throws; any other mismatch leaves through IndirectJump and TailJump.
                if ((__jmpTarget & unchecked((uint)(~1))) != __returnToCaller)
                {
                    if ((__jmpTarget & unchecked((uint)(~1))) - 0x0206EF16u < 0x12u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206EF14", 0x0206EF20u, __jmpTarget);
                    var __ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __jmpTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __ret, __returnToCaller);
                }
                // Updates the Thumb bit from LR bit 0 before control returns to the caller.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }

    }

}
