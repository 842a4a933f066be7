/*
 * Emulates two ARM9 Thumb routines that share a record at 0x02115C80, charging the scheduler for
 * each block and servicing due events before running it. FUN_02008478 stores its R1, R2 and R3
 * arguments in that record, clears a halfword in each 8-byte entry of the array R2 points to,
 * calls FUN_02004984, and then makes up to two FUN_02006050 calls whose signed results choose
 * between two paths. Both paths pass the FUN_02004984 result to FUN_02004998 and update flag bits
 * at record offsets 56 and 58; one of them may also call a routine whose address is stored at
 * record offset 4. FUN_02008524 returns the halfword at record offset 16, which FUN_02008478
 * zeroes. Each call is wrapped in PushActiveCall and PopActiveCall, and a pending resume re-enters
 * FUN_02008478 at the label tied to the matching address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments arrive in R0 to R3. R0 is kept in R7 and later ORed into 0x01010000. The
            /// low byte of R1 is ORed into 0x02000100. R2 is the base of an array of 8-byte
            /// entries, and R3 is its entry count. R3 to R7 and the return address are saved on the
            /// emulated stack on entry and restored at either exit.
            /// </summary>
            public static void FUN_02008478(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02008478u);
                // Return address without its Thumb bit. Both exits compare the popped return
                // address with it, and only a match is handled as an ordinary return to the
                // caller.
                var __t = ctx.R14 & ~1u;
                // When a resume is pending, the prologue is skipped. Control jumps to the label
                // for the first address that TakePendingResume accepts: the loop head, a branch
                // target, or the address of one of the calls below.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02008490u)) goto L0;
                    if (Recomp.TakePendingResume(0x0200849Eu)) goto L1;
                    if (Recomp.TakePendingResume(0x020084A2u)) goto L2;
                    if (Recomp.TakePendingResume(0x020084B8u)) goto L3;
                    if (Recomp.TakePendingResume(0x020084C8u)) goto L4;
                    if (Recomp.TakePendingResume(0x020084CEu)) goto L5;
                    if (Recomp.TakePendingResume(0x020084DAu)) goto L6;
                    if (Recomp.TakePendingResume(0x020084F2u)) goto L7;
                    if (Recomp.TakePendingResume(0x020084F4u)) goto L8;
                    if (Recomp.TakePendingResume(0x0200850Cu)) goto L9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008460, 4, true) + CPUTiming.FetchCycles(0x02008480, 7, true);
                Recomp.NoteBlock(ctx, 0x02008478u);
                // Events are serviced only at block starts, once the accumulated cycle count
                // reaches the scheduler's next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02008478u);
                }
                // Pushes R3 to R7 and R14 as six words, lowest address first, so R3 sits at the
                // new stack pointer and the return address at offset 20. For SP 0x027E3000 the
                // words go to 0x027E2FE8 through 0x027E2FFC.
                var __a8_s = ctx.R13;
                var __a8 = __a8_s - 24u;
                Memory.Write32(__a8, ctx.R3);
                Memory.Write32(__a8 + 4u, ctx.R4);
                Memory.Write32(__a8 + 8u, ctx.R5);
                Memory.Write32(__a8 + 12u, ctx.R6);
                Memory.Write32(__a8 + 16u, ctx.R7);
                Memory.Write32(__a8 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__a8, 6, true);
                ctx.R13 = __a8_s - 24u;
                ctx.R4 = ctx.R1;
                // Loading a pool constant is charged as a word read at the pool address, and then
                // the value is placed in R1.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008510u);
                ctx.R1 = 0x02115C80u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008514u);
                ctx.R6 = 0x00000000u;
                // The record at 0x02115C80 receives the array pointer at offset 20 and zero at
                // offset 16. It also gets the low 16 bits of the entry R1 at offset 18 and the low
                // 16 bits of the count at offset 24.
                Memory.Write32(ctx.R1 + 20u, ctx.R2);
                Memory.Write16(ctx.R1 + 16u, (ushort)ctx.R6);
                ctx.R7 = ctx.R0;
                // Copying R3 into R0 through an add of zero sets N and Z from the count and always
                // leaves C and V clear. A zero count skips the clearing loop entirely.
                var __l = ctx.R3;
                var __r = 0x00000000u;
                var nz = __l + __r;
                ctx.N = (int)nz < 0;
                ctx.Z = nz == 0u;
                ctx.C = nz < __l;
                ctx.V = (int)((__l ^ nz) & (__r ^ nz)) < 0;
                ctx.R0 = nz;
                Memory.Write16(ctx.R1 + 18u, (ushort)ctx.R4);
                Memory.Write16(ctx.R1 + 24u, (ushort)ctx.R0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200849Eu, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008480, 1, true);
                // R5 holds the zero that the loop writes into each entry.
                ctx.R5 = ctx.R6;
                L0:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02008480, 7, true);
                    Recomp.NoteBlock(ctx, 0x02008490u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x02008490u);
                    }
                    // The array pointer is reloaded from record offset 20 on each pass. Entry i
                    // starts at pointer + i*8, and only its halfword at offset 4 is cleared.
                    ctx.R3 = Word(ctx.R1 + 20u);
                    ctx.R2 = ctx.R6 << 3;
                    ctx.R2 = ctx.R3 + ctx.R2;
                    ctx.R6 = ctx.R6 + 1u;
                    Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R5);
                    // The loop repeats while the incremented index is below the count in an
                    // unsigned compare (carry clear). With a count of 3 it clears pointer+4, +12
                    // and +20, and exits when the index reaches 3.
                    var lhs = ctx.R6;
                    var rhs = ctx.R0;
                    var r = lhs - rhs;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ r)) < 0;
                    if (!ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02008490u, true);
                        goto L0;
                    }
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008480, 1, true) + CPUTiming.FetchCycles(0x020084A0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
                // R14 gets this call site's Thumb return address, with the low bit set. If an
                // unwind cannot resume at this call address, the function returns at once.
                ctx.R14 = 0x020084A3u;
                Recomp.PushActiveCall(0x020084A2u);
                Funcs.FUN_02004984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020084A2u)) return;
                L2:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020084A0, 11, true);
                    // Shifting left and then right by 24 keeps only the low byte of R4, which was
                    // copied from R1 on entry. For 0x1234 this gives 0x34, so R1 becomes
                    // 0x02000134.
                    ctx.R1 = ctx.R4 << 24;
                    ctx.R2 = ctx.R1 >> 24;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008518u);
                    ctx.R1 = 0x02000100u;
                    // R5 keeps the FUN_02004984 result for the FUN_02004998 call on either path.
                    // R4 starts at zero as the success indicator, and R6 holds 6, which becomes R0
                    // for the second FUN_02006050 call.
                    var __l_1 = ctx.R0;
                    var __r_1 = 0x00000000u;
                    var nz_1 = __l_1 + __r_1;
                    ctx.C = nz_1 < __l_1;
                    ctx.V = (int)((__l_1 ^ nz_1) & (__r_1 ^ nz_1)) < 0;
                    ctx.R5 = nz_1;
                    ctx.R1 = ctx.R1 | ctx.R2;
                    ctx.R0 = 0x00000006u;
                    ctx.R2 = 0x00000000u;
                    ctx.R6 = 0x00000006u;
                    var nz_2 = 0x00000000u;
                    ctx.N = (int)nz_2 < 0;
                    ctx.Z = nz_2 == 0u;
                    ctx.R4 = nz_2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050u, true);
                    ctx.R14 = 0x020084B9u;
                    Recomp.PushActiveCall(0x020084B8u);
                    Funcs.FUN_02006050(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020084B8u)) return;
                L3:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020084A0, 2, true);
                    var lhs_1 = ctx.R0;
                    var rhs_1 = 0x00000000u;
                    var r_1 = lhs_1 - rhs_1;
                    ctx.N = (int)r_1 < 0;
                    ctx.V = (int)((lhs_1 ^ rhs_1) & (lhs_1 ^ r_1)) < 0;
                    // Subtracting zero never overflows, so V is clear and N != V reduces to a
                    // negative result. A negative return skips the second call and goes to L5.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020084CEu, true);
                        goto L5;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020084A0, 2, true) + CPUTiming.FetchCycles(0x020084C0, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200851Cu);
                    // The second call passes 6 in R0, 0x01010000 ORed with R7 (the entry R0) in
                    // R1, and R4 in R2.
                    ctx.R1 = 0x01010000u;
                    ctx.R0 = ctx.R6;
                    ctx.R1 = ctx.R1 | ctx.R7;
                    var __l_2 = ctx.R4;
                    var __r_2 = 0x00000000u;
                    var nz_3 = __l_2 + __r_2;
                    ctx.N = (int)nz_3 < 0;
                    ctx.Z = nz_3 == 0u;
                    ctx.C = nz_3 < __l_2;
                    ctx.V = (int)((__l_2 ^ nz_3) & (__r_2 ^ nz_3)) < 0;
                    ctx.R2 = nz_3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050u, true);
                    ctx.R14 = 0x020084C9u;
                    Recomp.PushActiveCall(0x020084C8u);
                    Funcs.FUN_02006050(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020084C8u)) return;
                L4:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020084C0, 2, true);
                    var lhs_2 = ctx.R0;
                    var rhs_2 = 0x00000000u;
                    var r_2 = lhs_2 - rhs_2;
                    ctx.N = (int)r_2 < 0;
                    ctx.V = (int)((lhs_2 ^ rhs_2) & (lhs_2 ^ r_2)) < 0;
                    // A negative result leaves R4 unchanged. Otherwise R4 is set to 1, which
                    // selects the L8 path at L5.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020084CEu, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020084C0, 1, true);
                        ctx.R4 = 0x00000001u;
                    }
                L5:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020084C0, 3, true);
                    // Only the low byte of R4 is tested: a nonzero byte takes the L8 path, and a
                    // zero byte takes the path below.
                    ctx.R0 = ctx.R4 << 24;
                    var __r_3 = ctx.R0 >> 24;
                    ctx.Z = __r_3 == 0u;
                    ctx.R0 = __r_3;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020084F4u, true);
                        goto L8;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020084C0, 3, true);
                    var __l_3 = ctx.R5;
                    var __r_4 = 0x00000000u;
                    var nz_4 = __l_3 + __r_4;
                    ctx.N = (int)nz_4 < 0;
                    ctx.Z = nz_4 == 0u;
                    ctx.C = nz_4 < __l_3;
                    ctx.V = (int)((__l_3 ^ nz_4) & (__r_4 ^ nz_4)) < 0;
                    // On this path FUN_02004998 receives the FUN_02004984 result saved in R5.
                    ctx.R0 = nz_4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
                    ctx.R14 = 0x020084DBu;
                    Recomp.PushActiveCall(0x020084DAu);
                    Funcs.FUN_02004998(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020084DAu)) return;
                L6:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020084C0, 3, true) + CPUTiming.FetchCycles(0x020084E0, 5, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008510u);
                    // Sets bit 1 (value 2) of the halfword at record offset 56, then reads the
                    // word at offset 4. A zero word goes straight to the restoring exit at L9.
                    ctx.R1 = 0x02115C80u;
                    ctx.R0 = 0x00000002u;
                    ctx.R2 = Halfword(ctx.R1 + 56u);
                    ctx.R0 = ctx.R0 | ctx.R2;
                    Memory.Write16(ctx.R1 + 56u, (ushort)ctx.R0);
                    ctx.R3 = Word(ctx.R1 + 4u);
                    var lhs_3 = ctx.R3;
                    var rhs_3 = 0x00000000u;
                    var r_3 = lhs_3 - rhs_3;
                    ctx.N = (int)r_3 < 0;
                    ctx.Z = r_3 == 0u;
                    ctx.C = lhs_3 >= rhs_3;
                    ctx.V = (int)((lhs_3 ^ rhs_3) & (lhs_3 ^ r_3)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200850Cu, true);
                        goto L9;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020084E0, 4, true);
                    // A nonzero word at offset 4 is called with R0=1, R1=4 and R2=0. Bit 0 of that
                    // address chooses the cycle charge for Thumb or ARM, and the delegate that
                    // LookupFunc returns for it is invoked with ctx.
                    ctx.R0 = 0x00000001u;
                    ctx.R1 = 0x00000004u;
                    var nz_5 = 0x00000000u;
                    ctx.N = (int)nz_5 < 0;
                    ctx.Z = nz_5 == 0u;
                    ctx.R2 = nz_5;
                    var __pc = ctx.R3;
                    ctx.R14 = 0x020084F3u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0u);
                    ctx.R14 = 0x020084F3u;
                    Recomp.LookupFunc(__pc)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020084F2u)) return;
                L7:
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020084E0, 1, true);
                    // Restores R3 to R7 from the six saved words, loads the saved return address
                    // into __t_1 and moves SP back up by 24.
                    var __a9_s = ctx.R13;
                    var __a9 = __a9_s;
                    ctx.R3 = Memory.Read32(__a9);
                    ctx.R4 = Memory.Read32(__a9 + 4u);
                    ctx.R5 = Memory.Read32(__a9 + 8u);
                    ctx.R6 = Memory.Read32(__a9 + 12u);
                    ctx.R7 = Memory.Read32(__a9 + 16u);
                    var __t_1 = Memory.Read32(__a9 + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__a9, 6, false);
                    ctx.R13 = __a9_s + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__t_1, (__t_1 & 1u) != 0u);
                    // A popped return address that differs from the entry one is dispatched. Label
                    // addresses of this routine jump to their label, any other address from
                    // 0x0200847A to 0x02008523 throws JumpError, and anything else goes through
                    // IndirectJump followed by TailJump.
                    if ((__t_1 & ~1u) != __t) switch (__t_1 & ~1u)
                        {
                        case 0x02008490u:
                            goto L0;
                        case 0x0200849Eu:
                            goto L1;
                        case 0x020084CEu:
                            goto L5;
                        case 0x020084F2u:
                            goto L7;
                        case 0x020084F4u:
                            goto L8;
                        case 0x0200850Cu:
                            goto L9;
                        default:
                            // Unsigned subtraction wraps for addresses below 0x0200847A, so one
                            // compare covers both bounds. For example, 0x02008400 gives a huge
                            // value and does not throw, while 0x02008500 gives 0x86 and does.
                            if ((__t_1 & ~1u) - 0x0200847Au < 0xAAu)
                            {
                                throw Recomp.JumpError("FUN_02008478", 0x020084F2u, __t_1);
                            }
                            var __t_3 = ctx.R14;
                            Recomp.IndirectJump(ctx, __t_1);
                            Recomp.TailJump(ctx, __t_3, __t);
                            break;
                        }
                    // The T bit (bit 5) of CPSR follows bit 0 of the return address, so the caller
                    // continues in Thumb or ARM state as its return address indicates. Only the low
                    // byte of CPSR is written.
                    ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (__t_1 & 1u) << 5, 0x000000FF);
                    return;
                L8:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020084E0, 6, true) + CPUTiming.FetchCycles(0x02008500, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008510u);
                    ctx.R1 = 0x02115C80u;
                    // This path sets bit 1 of the halfword at record offset 58 and clears bit 1 at
                    // offset 56 with mask 0xFFFD. That is the reverse of the other path, which
                    // sets bit 1 at offset 56; for example, 0x0007 at offset 56 becomes 0x0005.
                    ctx.R0 = 0x00000002u;
                    ctx.R2 = Halfword(ctx.R1 + 58u);
                    ctx.R0 = ctx.R0 | ctx.R2;
                    Memory.Write16(ctx.R1 + 58u, (ushort)ctx.R0);
                    ctx.R2 = Halfword(ctx.R1 + 56u);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008520u);
                    ctx.R0 = 0x0000FFFDu;
                    ctx.R0 = ctx.R0 & ctx.R2;
                    Memory.Write16(ctx.R1 + 56u, (ushort)ctx.R0);
                    // As on the other path, FUN_02004998 receives the FUN_02004984 result from R5,
                    // but the routine at offset 4 is not called here.
                    var __l_4 = ctx.R5;
                    var __r_5 = 0x00000000u;
                    var nz_6 = __l_4 + __r_5;
                    ctx.N = (int)nz_6 < 0;
                    ctx.Z = nz_6 == 0u;
                    ctx.C = nz_6 < __l_4;
                    ctx.V = (int)((__l_4 ^ nz_6) & (__r_5 ^ nz_6)) < 0;
                    ctx.R0 = nz_6;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
                    ctx.R14 = 0x0200850Du;
                    Recomp.PushActiveCall(0x0200850Cu);
                    Funcs.FUN_02004998(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200850Cu)) return;
                L9:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02008500, 1, true);
                // Same restore and dispatch as the earlier exit, except that 0x0200850C is
                // reported as the site when an in-range address matches no label.
                var __a10_s = ctx.R13;
                var __a10 = __a10_s;
                ctx.R3 = Memory.Read32(__a10);
                ctx.R4 = Memory.Read32(__a10 + 4u);
                ctx.R5 = Memory.Read32(__a10 + 8u);
                ctx.R6 = Memory.Read32(__a10 + 12u);
                ctx.R7 = Memory.Read32(__a10 + 16u);
                var __t_2 = Memory.Read32(__a10 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__a10, 6, false);
                ctx.R13 = __a10_s + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__t_2, (__t_2 & 1u) != 0u);
                var __r_6 = __t_2 & ~1u;
                if (__r_6 != __t) switch (__r_6)
                    {
                        case 0x02008490u:
                            goto L0;
                        case 0x0200849Eu:
                            goto L1;
                        case 0x020084CEu:
                            goto L5;
                        case 0x020084F2u:
                            goto L7;
                        case 0x020084F4u:
                            goto L8;
                        case 0x0200850Cu:
                            goto L9;
                        default:
                            if ((__t_2 & ~1u) - 0x0200847Au < 0xAAu)
                            {
                                throw Recomp.JumpError("FUN_02008478", 0x0200850Cu, __t_2);
                            }
                            var __t_3 = ctx.R14;
                            Recomp.IndirectJump(ctx, __t_2);
                            Recomp.TailJump(ctx, __t_3, __t);
                            break;
                    }
                // Sets the Thumb state from the popped return address, as at the other exit.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (__t_2 & 1u) << 5, 0x000000FF);
            }

            /// <summary>
            /// Returns in R0 the halfword at record offset 16 of 0x02115C80, which FUN_02008478
            /// zeroes on entry. It saves nothing on the stack and returns through R14.
            /// </summary>
            public static void FUN_02008524(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02008524u);
                var __t = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008520, 3, true);
                Recomp.NoteBlock(ctx, 0x02008524u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02008524u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200852Cu);
                ctx.R0 = 0x02115C80u;
                ctx.R0 = Halfword(ctx.R0 + 16u);
                var __pc = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0u);
                if ((__pc & ~1u) != __t)
                {
                    // A return address from 0x02008526 to 0x0200852F, which lies inside this
                    // routine, throws JumpError. Any other mismatching address goes through
                    // IndirectJump and then TailJump.
                    if ((__pc & ~1u) - 0x02008526u < 0x0000000Au)
                    {
                        throw Recomp.JumpError("FUN_02008524", 0x02008528u, __pc);
                    }
                    var __t_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, __pc);
                    Recomp.TailJump(ctx, __t_1, __t);
                }
                // Bit 0 of R14 chooses Thumb or ARM state for the caller, in the same way as
                // FUN_02008478.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 1u) << 5, 0x000000FF);
            }
        }
    }
}
