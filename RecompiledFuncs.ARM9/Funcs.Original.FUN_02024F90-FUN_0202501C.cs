/*
 * Five emulated ARM9 routines. Each takes an object pointer in R0, keeps it in R4, writes a
 * literal-pool word into the object's first word, makes further recompiled calls on parts of the
 * object, and returns the same pointer in R0. Every routine saves registers on the emulated stack
 * at R13 and restores them at the end. The popped return address decides the exit: a match with
 * the entry R14 returns normally, an address inside the routine resumes at a label, and anything
 * else becomes an indirect jump. Cycle costs accumulate in Scheduler.Cycles, and pending events
 * are handled at block starts marked by NoteBlock.
 */
using global::System;
using global::System.Runtime;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::NTRModern.ARM9;
using global::LibRecomp;
using global::LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    /// <summary>
    /// Pure-C# recompilations of ARM9 functions.
    /// </summary>
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Walks a chain whose first link is the word at R4+8 and whose next pointer sits at
            /// offset 8 of each link. It calls FUN_02024848 with each link in R0, then returns the
            /// object pointer once a zero link is reached.
            /// </summary>
            public static void FUN_02024F90(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02024F90);
                // Entry return address with bit 0 cleared; the epilogue compares the popped return
                // address against it to tell a normal return from any other jump.
                uint ar_2028 = (ctx.R14 & ~(uint)1);
                // On a pending resume, execution jumps straight to the label named by the stored
                // address instead of running the prologue again, so a routine interrupted after
                // one of its calls continues from there.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02024F9C)) goto l_02024F9C;
                    if (Recomp.TakePendingResume(0x02024FA2)) goto l_02024FA2;
                    if (Recomp.TakePendingResume(0x02024FA4)) goto l_02024FA4;
                }
                // prologue burst: PUSH {r3,r4,r5,r14}; MOV r4, r0; LDR r0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024F80, 6, true);
                Recomp.NoteBlock(ctx, 0x02024F90);
                // Scheduled events run here once the accumulated cycle count reaches the next
                // event time, before any of this block's memory effects.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02024F90);
                {
                    // Stores R3, R4, R5 and R14 at SP-16, SP-12, SP-8 and SP-4 (lowest register at
                    // the lowest address), then lowers R13 by 16; the epilogue reads them back in
                    // the same order from the same offsets.
                    uint spd_2024 = ctx.R13;
                    uint spd_2029 = (spd_2024 - 16u);
                    Memory.Write32(spd_2029, ctx.R3);
                    Memory.Write32(spd_2029 + 4, ctx.R4);
                    Memory.Write32(spd_2029 + 8, ctx.R5);
                    Memory.Write32(spd_2029 + 12, ctx.R14);
                    // Removes the cycles saved by four back-to-back word writes, so the push costs
                    // less than four separate stores.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spd_2029, 4, true);
                    ctx.R13 = (spd_2024 - 16u);
                }
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024FAC);
                // Literal-pool word that replaces the first word of the object in R4; its cost was
                // charged just above as a read at 0x02024FAC.
                ctx.R0 = 34581148u;
                Memory.Write32(ctx.R4, ctx.R0);
                // First link of the chain; a zero here skips the loop entirely, and the routine
                // returns R4 at once.
                ctx.R0 = (Loads.Word((uint)(ctx.R4 + 8u)));
                Scheduler.Cycles += CPUTiming.JumpCycles(0X02024FA4, true);
                goto l_02024FA4;
            l_02024F9C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024F80, 2, true) + CPUTiming.FetchCycles(0x02024FA0, 1, true);
                Recomp.NoteBlock(ctx, 0x02024F9C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02024F9C);
                // The next link is read into R5 before FUN_02024848 is called on the current one,
                // and it becomes the new R0 after the call, so the walk does not read the current
                // link again.
                ctx.R5 = (Loads.Word((uint)(ctx.R0 + 8u)));
                Scheduler.Cycles += CPUTiming.JumpCycles(0X02024848, true);
                // 0x02024FA2 with bit 0 set; the callee saves this R14, and its own epilogue
                // returns here by matching the popped value against it.
                ctx.R14 = 33705891u;
                // call to FUN_02024848 (target 02024848, return 02024FA2)
                Recomp.PushActiveCall(0x02024FA2);
                Funcs.FUN_02024848(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and it cannot resume at 0x02024FA2, the rest of this
                // routine is skipped and control returns to the caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024FA2)) return;
            l_02024FA2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024FA0, 1, true);
                ctx.R0 = (ctx.R5);
            l_02024FA4:
                uint ar_2032;
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02024FA0, 2, true);
                    // Flag computation for comparing R0 with 0: Z is set only when the link is
                    // zero, C is always true and V always false, because subtracting zero never
                    // borrows or overflows.
                    uint sig_202A = ctx.R0;
                    uint sig_202B = 0;
                    uint sig_202C = (sig_202A - sig_202B);
                    ctx.N = (int)sig_202C < 0;
                    ctx.Z = sig_202C == 0;
                    ctx.C = sig_202A >= sig_202B;
                    ctx.V = (int)((((sig_202A ^ sig_202B) & (sig_202A ^ sig_202C)) & 0x80000000)) != 0;
                    // A nonzero link loops back to 0x02024F9C to process it; a zero link falls
                    // through to the return sequence.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0X02024F9C, true);
                        goto l_02024F9C;
                    }
                    Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x02024FA0, 2, true);
                    // Adding zero moves R4 into R0 as the return value. C and V are always false
                    // here, since the sum equals the operand, and N and Z follow the pointer
                    // itself.
                    uint add_202D = ctx.R4;
                    uint add_202E = 0;
                    uint add_202F = (add_202D + add_202E);
                    ctx.N = (int)add_202F < 0;
                    ctx.Z = add_202F == 0;
                    ctx.C = add_202F < add_202D;
                    ctx.V = (int)((((add_202D ^ add_202F) & (add_202E ^ add_202F)) & 0x80000000)) != 0;
                    ctx.R0 = (add_202F);
                    // Reads back the four words pushed in the prologue and raises R13 by 16,
                    // restoring the caller's stack pointer.
                    uint pop_2030 = ctx.R13;
                    uint pop_2031 = pop_2030;
                    ctx.R3 = Memory.Read32(pop_2031);
                    ctx.R4 = Memory.Read32(pop_2031 + 4);
                    ctx.R5 = Memory.Read32(pop_2031 + 8);
                    // Declared outside the block so the CPSR update at l_pop_ret can still read
                    // bit 0 of the popped address after the jump.
                    ar_2032 = Memory.Read32(pop_2031 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_2031, 4, false);
                    ctx.R13 = (pop_2030 + 16);
                    Scheduler.Cycles += CPUTiming.JumpCycles(ar_2032, (ar_2032 & 1u) != 0);
                    // The usual case: the popped address equals the entry R14, so the routine ends
                    // normally.
                    if ((ar_2032 & ~(uint)1) == ar_2028) goto l_pop_ret;
                    // A popped address naming one of this routine's own labels continues inside
                    // the routine rather than leaving it.
                    switch (ar_2032 & ~(uint)1)
                    {
                        case 0x02024F9C: goto l_02024F9C;
                        case 0x02024FA4: goto l_02024FA4;
                        default:
                            // The unsigned subtraction tests both bounds at once. Addresses from
                            // 0x02024F92 to 0x02024FAF give 0 to 0x1D and raise a jump error,
                            // while an address below 0x02024F92 wraps to a huge value and passes
                            // on to the indirect jump.
                            if ((ar_2032 & ~(uint)1) - 0x02024F92 < 0x1E)
                                throw Recomp.JumpError(nameof(FUN_02024F90), 0x02024FAA, ar_2032);
                            {
                                // R14 is saved before the indirect jump, and TailJump receives it
                                // together with the entry return address once the jumped-to code
                                // returns.
                                uint tmp_2034 = ctx.R14;
                                Recomp.IndirectJump(ctx, ar_2032);
                                Recomp.TailJump(ctx, tmp_2034, ar_2028);
                            }
                            break;
                    }
                } while (false);
            // Reached both on a normal return and after the indirect-jump path, since the switch
            // default breaks out of the single-pass loop.
            l_pop_ret:;
                // CPSR bit 5 (the Thumb state bit) is cleared by the 0xFFFFFFDF mask and set again
                // from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ar_2032 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Runs the same chain walk as FUN_02024F90, calling FUN_02024848 on every link found
            /// from R4+8. It then calls FUN_0205799C with the object pointer and returns that
            /// pointer in R0.
            /// </summary>
            public static void FUN_02024FB0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02024FB0);
                uint ar_2028 = (ctx.R14 & ~(uint)1);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02024FBC)) goto l_02024FBC;
                    if (Recomp.TakePendingResume(0x02024FC2)) goto l_02024FC2;
                    if (Recomp.TakePendingResume(0x02024FC4)) goto l_02024FC4;
                    // 0x02024FCE follows the extra call to FUN_0205799C, so a resume can also land
                    // after the chain walk has finished.
                    if (Recomp.TakePendingResume(0x02024FCE)) goto l_02024FCE;
                }
                // prologue burst: PUSH {r3,r4,r5,r14}; MOV r4, r0; LDR r0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024FA0, 6, true);
                Recomp.NoteBlock(ctx, 0x02024FB0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02024FB0);
                {
                    uint spd_203C = ctx.R13;
                    uint spd_2041 = (spd_203C - 16u);
                    Memory.Write32(spd_2041, ctx.R3);
                    Memory.Write32(spd_2041 + 4, ctx.R4);
                    Memory.Write32(spd_2041 + 8, ctx.R5);
                    Memory.Write32(spd_2041 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spd_2041, 4, true);
                    ctx.R13 = (spd_203C - 16u);
                }
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024FD4);
                ctx.R0 = 34581148u;
                Memory.Write32(ctx.R4, ctx.R0);
                // First link of the chain at offset 8 of the object; zero means there are no links
                // and control goes straight to the FUN_0205799C call.
                ctx.R0 = (Loads.Word((uint)(ctx.R4 + 8u)));
                Scheduler.Cycles += CPUTiming.JumpCycles(0X02024FC4, true);
                goto l_02024FC4;
            l_02024FBC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024FA0, 2, true) + CPUTiming.FetchCycles(0x02024FC0, 1, true);
                Recomp.NoteBlock(ctx, 0x02024FBC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02024FBC);
                // Next pointer saved in R5 before the current link is handed to FUN_02024848.
                ctx.R5 = (Loads.Word((uint)(ctx.R0 + 8u)));
                Scheduler.Cycles += CPUTiming.JumpCycles(0X02024848, true);
                // 0x02024FC2 with bit 0 set, the instruction after this call.
                ctx.R14 = 33705923u;
                // call to FUN_02024848 (target 02024848, return 02024FC2)
                Recomp.PushActiveCall(0x02024FC2);
                Funcs.FUN_02024848(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024FC2)) return;
            l_02024FC2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024FC0, 1, true);
                ctx.R0 = (ctx.R5);
            l_02024FC4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024FC0, 2, true);
                {
                    uint sig_2042 = ctx.R0;
                    uint sig_2043 = 0;
                    uint sig_2044 = (sig_2042 - sig_2043);
                    ctx.N = (int)sig_2044 < 0;
                    ctx.Z = sig_2044 == 0;
                    ctx.C = sig_2042 >= sig_2043;
                    ctx.V = (int)((((sig_2042 ^ sig_2043) & (sig_2042 ^ sig_2044)) & 0x80000000)) != 0;
                }
                // Only a zero link ends the walk; any nonzero value is treated as a link and
                // revisited at 0x02024FBC.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0X02024FBC, true);
                    goto l_02024FBC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024FC0, 3, true);
                // Moves the object pointer from R4 into R0 as the argument for FUN_0205799C.
                uint add_2045 = ctx.R4;
                uint add_2046 = 0;
                uint add_2047 = (add_2045 + add_2046);
                ctx.N = (int)add_2047 < 0;
                ctx.Z = add_2047 == 0;
                ctx.C = add_2047 < add_2045;
                ctx.V = (int)((((add_2045 ^ add_2047) & (add_2046 ^ add_2047)) & 0x80000000)) != 0;
                ctx.R0 = (add_2047);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0205799C, true);
                // 0x02024FCE with bit 0 set.
                ctx.R14 = 33705935u;
                // call to FUN_0205799C (target 0205799C, return 02024FCE)
                Recomp.PushActiveCall(0x02024FCE);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024FCE)) return;
            l_02024FCE:
                Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x02024FC0, 2, true);
                // R4 still holds the entry R0 here, so the routine returns the object pointer it
                // was given, whatever FUN_0205799C left in R0.
                uint add_2048 = ctx.R4;
                uint add_2049 = 0;
                uint add_204A = (add_2048 + add_2049);
                ctx.N = (int)add_204A < 0;
                ctx.Z = add_204A == 0;
                ctx.C = add_204A < add_2048;
                ctx.V = (int)((((add_2048 ^ add_204A) & (add_2049 ^ add_204A)) & 0x80000000)) != 0;
                ctx.R0 = (add_204A);
                // Restores R3, R4 and R5 and takes the return address from the four-word frame,
                // raising R13 by 16.
                uint pop_204B = ctx.R13;
                uint pop_204C = pop_204B;
                ctx.R3 = Memory.Read32(pop_204C);
                ctx.R4 = Memory.Read32(pop_204C + 4);
                ctx.R5 = Memory.Read32(pop_204C + 8);
                uint ar_204D = Memory.Read32(pop_204C + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_204C, 4, false);
                ctx.R13 = (pop_204B + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(ar_204D, (ar_204D & 1u) != 0);
                if ((ar_204D & ~(uint)1) == ar_2028) goto l_pop_ret;
                switch (ar_204D & ~(uint)1)
                {
                    case 0x02024FBC: goto l_02024FBC;
                    case 0x02024FC4: goto l_02024FC4;
                    default:
                        // Addresses from 0x02024FB2 to 0x02024FD7 (offsets 0 to 0x25) inside this
                        // routine raise a jump error; others are dispatched by address.
                        if ((ar_204D & ~(uint)1) - 0x02024FB2 < 0x26)
                            throw Recomp.JumpError(nameof(FUN_02024FB0), 0x02024FD0, ar_204D);
                        {
                            uint tmp_204F = ctx.R14;
                            Recomp.IndirectJump(ctx, ar_204D);
                            Recomp.TailJump(ctx, tmp_204F, ar_2028);
                        }
                        break;
                }
            l_pop_ret:;
                // Bit 5 of the CPSR follows bit 0 of the popped address, so a return to an address
                // with bit 0 set leaves that bit set.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ar_204D & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Writes a literal word into the object's first word, then uses the word at R4+4 as an
            /// index into 32-byte entries from a fixed base. It calls FUN_02024F0C with that entry
            /// in R0 and the base in R1, then FUN_0205799C with the object, and returns the object
            /// pointer.
            /// </summary>
            public static void FUN_02024FD8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02024FD8);
                uint ar_2028 = (ctx.R14 & ~(uint)1);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02024FEC)) goto l_02024FEC;
                    if (Recomp.TakePendingResume(0x02024FF2)) goto l_02024FF2;
                }
                // combined burst: PUSH {r4,r14}; MOV r4, r0; LDR r0; LDR r1
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024FC0, 4, true) + CPUTiming.FetchCycles(0x02024FE0, 6, true);
                Recomp.NoteBlock(ctx, 0x02024FD8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02024FD8);
                {
                    uint spd_2050 = ctx.R13;
                    uint spd_2055 = (spd_2050 - 8u);
                    // Only R4 and R14 are saved here: an eight-byte frame with R4 at SP-8 and the
                    // return address at SP-4.
                    Memory.Write32(spd_2055, ctx.R4);
                    Memory.Write32(spd_2055 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spd_2055, 2, true);
                    ctx.R13 = (spd_2050 - 8u);
                }
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024FF8);
                ctx.R0 = 34581116u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024FFC);
                // Base of the entry table, loaded from the pool at 0x02024FFC; it stays in R1 as
                // the second argument of FUN_02024F0C.
                ctx.R1 = 34740444u;
                Memory.Write32(ctx.R4, ctx.R0);
                // Index read from offset 4 of the object; the shift by 5 scales it by 32, so index
                // 3 becomes 96.
                ctx.R0 = (Loads.Word((uint)(ctx.R4 + 4u)));
                ctx.R0 = ctx.R0 << 5;
                uint add_2056 = ctx.R1;
                uint add_2057 = ctx.R0;
                // Entry address is the base plus the scaled index; for index 3 that is the base
                // plus 96. The sum wraps modulo 2^32, and C reports the carry.
                uint add_2058 = (add_2056 + add_2057);
                ctx.N = (int)add_2058 < 0;
                ctx.Z = add_2058 == 0;
                ctx.C = add_2058 < add_2056;
                ctx.V = (int)((((add_2056 ^ add_2058) & (add_2057 ^ add_2058)) & 0x80000000)) != 0;
                ctx.R0 = (add_2058);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X02024F0C, true);
                // 0x02024FEC with bit 0 set.
                ctx.R14 = 33705965u;
                // call to FUN_02024F0C (target 02024F0C, return 02024FEC)
                Recomp.PushActiveCall(0x02024FEC);
                Funcs.FUN_02024F0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024FEC)) return;
            l_02024FEC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024FE0, 3, true);
                // The original object pointer, kept in R4 across FUN_02024F0C, becomes the
                // argument for FUN_0205799C.
                uint add_2059 = ctx.R4;
                uint add_205A = 0;
                uint add_205B = (add_2059 + add_205A);
                ctx.N = (int)add_205B < 0;
                ctx.Z = add_205B == 0;
                ctx.C = add_205B < add_2059;
                ctx.V = (int)((((add_2059 ^ add_205B) & (add_205A ^ add_205B)) & 0x80000000)) != 0;
                ctx.R0 = (add_205B);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0205799C, true);
                // 0x02024FF2 with bit 0 set.
                ctx.R14 = 33705971u;
                // call to FUN_0205799C (target 0205799C, return 02024FF2)
                Recomp.PushActiveCall(0x02024FF2);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024FF2)) return;
            l_02024FF2:
                Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x02024FE0, 2, true);
                // Return value is the object pointer again, independent of what FUN_0205799C
                // returned.
                uint add_205C = ctx.R4;
                uint add_205D = 0;
                uint add_205E = (add_205C + add_205D);
                ctx.N = (int)add_205E < 0;
                ctx.Z = add_205E == 0;
                ctx.C = add_205E < add_205C;
                ctx.V = (int)((((add_205C ^ add_205E) & (add_205D ^ add_205E)) & 0x80000000)) != 0;
                ctx.R0 = (add_205E);
                uint pop_205F = ctx.R13;
                uint pop_2060 = pop_205F;
                // Reads back R4 and the return address from the eight-byte frame and raises R13 by
                // 8.
                ctx.R4 = Memory.Read32(pop_2060);
                uint ar_2061 = Memory.Read32(pop_2060 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_2060, 2, false);
                ctx.R13 = (pop_205F + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(ar_2061, (ar_2061 & 1u) != 0);
                if ((ar_2061 & ~(uint)1) == ar_2028) goto l_pop_ret;
                // No internal labels are jump targets here, so any popped address from 0x02024FDA
                // to 0x02024FFF is an error. Any other address outside the entry return address
                // goes to the indirect jump.
                if ((ar_2061 & ~(uint)1) - 0x02024FDA < 0x26)
                    throw Recomp.JumpError(nameof(FUN_02024FD8), 0x02024FF4, ar_2061);
                {
                    uint tmp_2063 = ctx.R14;
                    Recomp.IndirectJump(ctx, ar_2061);
                    Recomp.TailJump(ctx, tmp_2063, ar_2028);
                }
            l_pop_ret:;
                // After TailJump, control falls into this label as well, so the CPSR update runs
                // on both exits.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ar_2061 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Writes a literal word into the object's first word and calls FUN_02004998 with the
            /// word at R4+4. It then calls FUN_0205799C with the object and returns the object
            /// pointer.
            /// </summary>
            public static void FUN_02025000(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02025000);
                uint ar_2028 = (ctx.R14 & ~(uint)1);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0202500E)) goto l_0202500E;
                    if (Recomp.TakePendingResume(0x02025014)) goto l_02025014;
                }
                // prologue burst: PUSH {r4,r14}; ADDS r4, r0, #0; LDR r0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025000, 7, true);
                Recomp.NoteBlock(ctx, 0x02025000);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02025000);
                {
                    uint spd_2066 = ctx.R13;
                    uint spd_206B = (spd_2066 - 8u);
                    Memory.Write32(spd_206B, ctx.R4);
                    Memory.Write32(spd_206B + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spd_206B, 2, true);
                    ctx.R13 = (spd_2066 - 8u);
                }
                {
                    // Adding zero copies R0 into R4 and sets N and Z from the pointer. C and V
                    // always end up false.
                    uint sig_206C = ctx.R0;
                    uint sig_206D = 0;
                    uint sig_206E = (sig_206C + sig_206D);
                    ctx.N = (int)sig_206E < 0;
                    ctx.Z = sig_206E == 0;
                    ctx.C = sig_206E < sig_206C;
                    ctx.V = (int)((((sig_206C ^ sig_206E) & (sig_206D ^ sig_206E)) & 0x80000000)) != 0;
                    ctx.R4 = (sig_206E);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025018);
                ctx.R0 = 34581164u;
                Memory.Write32(ctx.R4, ctx.R0);
                // Argument for FUN_02004998 is the word at offset 4 of the object, read after the
                // first word has been overwritten.
                ctx.R0 = (Loads.Word((uint)(ctx.R4 + 4u)));
                // Unlike the other calls here, the jump cost for FUN_02004998 is charged with the
                // flag false.
                Scheduler.Cycles += CPUTiming.JumpCycles(0X02004998, false);
                // 0x0202500E with bit 0 set.
                ctx.R14 = 33705999u;
                // call to FUN_02004998 (target 02004998, return 0202500E)
                Recomp.PushActiveCall(0x0202500E);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202500E)) return;
            l_0202500E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025000, 3, true);
                // The object pointer is passed to FUN_0205799C from R4, which carries it across
                // the first call.
                uint add_206F = ctx.R4;
                uint add_2070 = 0;
                uint add_2071 = (add_206F + add_2070);
                ctx.N = (int)add_2071 < 0;
                ctx.Z = add_2071 == 0;
                ctx.C = add_2071 < add_206F;
                ctx.V = (int)((((add_206F ^ add_2071) & (add_2070 ^ add_2071)) & 0x80000000)) != 0;
                ctx.R0 = (add_2071);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0205799C, true);
                // 0x02025014 with bit 0 set.
                ctx.R14 = 33706005u;
                // call to FUN_0205799C (target 0205799C, return 02025014)
                Recomp.PushActiveCall(0x02025014);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02025014)) return;
            l_02025014:
                Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x02025000, 2, true);
                // Return value is the object pointer held in R4.
                uint add_2072 = ctx.R4;
                uint add_2073 = 0;
                uint add_2074 = (add_2072 + add_2073);
                ctx.N = (int)add_2074 < 0;
                ctx.Z = add_2074 == 0;
                ctx.C = add_2074 < add_2072;
                ctx.V = (int)((((add_2072 ^ add_2074) & (add_2073 ^ add_2074)) & 0x80000000)) != 0;
                ctx.R0 = (add_2074);
                uint pop_2075 = ctx.R13;
                uint pop_2076 = pop_2075;
                ctx.R4 = Memory.Read32(pop_2076);
                uint ar_2077 = Memory.Read32(pop_2076 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_2076, 2, false);
                ctx.R13 = (pop_2075 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(ar_2077, (ar_2077 & 1u) != 0);
                if ((ar_2077 & ~(uint)1) == ar_2028) goto l_pop_ret;
                // Popped addresses from 0x02025002 to 0x0202501B (offsets 0 to 0x19) are inside
                // this routine and raise a jump error.
                if ((ar_2077 & ~(uint)1) - 0x02025002 < 0x1A)
                    throw Recomp.JumpError(nameof(FUN_02025000), 0x02025016, ar_2077);
                {
                    uint tmp_2079 = ctx.R14;
                    Recomp.IndirectJump(ctx, ar_2077);
                    Recomp.TailJump(ctx, tmp_2079, ar_2028);
                }
            l_pop_ret:;
                // Reached after either the normal return or the tail jump; bit 0 of the popped
                // address sets CPSR bit 5.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ar_2077 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Writes a literal word into the object's first word and calls FUN_02024848 with the
            /// object itself. It then calls FUN_0205799C with it and returns the object pointer.
            /// </summary>
            public static void FUN_0202501C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0202501C);
                uint ar_2028 = (ctx.R14 & ~(uint)1);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02025028)) goto l_02025028;
                    if (Recomp.TakePendingResume(0x0202502E)) goto l_0202502E;
                }
                // combined burst: PUSH {r4,r14}; LDR r1; ADDS r4, r0, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025000, 2, true) + CPUTiming.FetchCycles(0x02025020, 4, true);
                Recomp.NoteBlock(ctx, 0x0202501C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202501C);
                {
                    uint spd_207A = ctx.R13;
                    uint spd_207F = (spd_207A - 8u);
                    Memory.Write32(spd_207F, ctx.R4);
                    Memory.Write32(spd_207F + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spd_207F, 2, true);
                    ctx.R13 = (spd_207A - 8u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025034);
                // The literal word goes into R1 rather than R0, so R0 still holds the object
                // pointer when it is stored and when FUN_02024848 is called.
                ctx.R1 = 34581132u;
                {
                    uint add_2080 = ctx.R0;
                    uint add_2081 = 0;
                    uint add_2082 = (add_2080 + add_2081);
                    ctx.N = (int)add_2082 < 0;
                    ctx.Z = add_2082 == 0;
                    ctx.C = add_2082 < add_2080;
                    ctx.V = (int)((((add_2080 ^ add_2082) & (add_2081 ^ add_2082)) & 0x80000000)) != 0;
                    ctx.R4 = (add_2082);
                }
                // Overwrites the object's first word before FUN_02024848 sees the object, which
                // arrives in R0 unchanged from entry.
                Memory.Write32(ctx.R4, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X02024848, true);
                // 0x02025028 with bit 0 set.
                ctx.R14 = 33706025u;
                // call to FUN_02024848 (target 02024848, return 02025028)
                Recomp.PushActiveCall(0x02025028);
                Funcs.FUN_02024848(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02025028)) return;
            l_02025028:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025020, 3, true);
                // Object pointer restored into R0 from R4 for FUN_0205799C, since FUN_02024848 may
                // have left anything in R0.
                uint add_2083 = ctx.R4;
                uint add_2084 = 0;
                uint add_2085 = (add_2083 + add_2084);
                ctx.N = (int)add_2085 < 0;
                ctx.Z = add_2085 == 0;
                ctx.C = add_2085 < add_2083;
                ctx.V = (int)((((add_2083 ^ add_2085) & (add_2084 ^ add_2085)) & 0x80000000)) != 0;
                ctx.R0 = (add_2085);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0205799C, true);
                // 0x0202502E with bit 0 set.
                ctx.R14 = 33706031u;
                // call to FUN_0205799C (target 0205799C, return 0202502E)
                Recomp.PushActiveCall(0x0202502E);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202502E)) return;
            l_0202502E:
                Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x02025020, 2, true);
                // Return value is the object pointer the routine was entered with.
                uint add_2086 = ctx.R4;
                uint add_2087 = 0;
                uint add_2088 = (add_2086 + add_2087);
                ctx.N = (int)add_2088 < 0;
                ctx.Z = add_2088 == 0;
                ctx.C = add_2088 < add_2086;
                ctx.V = (int)((((add_2086 ^ add_2088) & (add_2087 ^ add_2088)) & 0x80000000)) != 0;
                ctx.R0 = (add_2088);
                uint pop_2089 = ctx.R13;
                uint pop_208A = pop_2089;
                // Reads back R4 and the return address from the eight-byte frame and raises R13 by
                // 8.
                ctx.R4 = Memory.Read32(pop_208A);
                uint ar_208B = Memory.Read32(pop_208A + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_208A, 2, false);
                ctx.R13 = (pop_2089 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(ar_208B, (ar_208B & 1u) != 0);
                if ((ar_208B & ~(uint)1) == ar_2028) goto l_pop_ret;
                // Addresses from 0x0202501E to 0x02025037 (offsets 0 to 0x19) fall inside this
                // routine and are treated as a jump error.
                if ((ar_208B & ~(uint)1) - 0x0202501E < 0x1A)
                    throw Recomp.JumpError(nameof(FUN_0202501C), 0x02025030, ar_208B);
                {
                    uint tmp_208D = ctx.R14;
                    Recomp.IndirectJump(ctx, ar_208B);
                    Recomp.TailJump(ctx, tmp_208D, ar_2028);
                }
            l_pop_ret:;
                // Shared exit for both paths: the CPSR is written with bit 5 taken from bit 0 of
                // the popped return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ar_208B & 1u) << 5), 0xFF);
            }
        
        }
    }
}
