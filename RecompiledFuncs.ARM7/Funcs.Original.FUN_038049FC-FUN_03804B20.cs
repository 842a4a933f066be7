/*
 * Guest ARM7 routines run against a shared RecompContext, with emulated memory for the stack and
 * data and the Scheduler's Cycles counter for timing. Each routine reports its entry and block to
 * Recomp, adds its cycle cost, and runs scheduler events once Cycles reaches NextEvent. Every call
 * is wrapped in PushActiveCall/PopActiveCall. If an unwind is under way that is not meant to
 * resume at that call, the routine returns at once. A routine re-entered with a pending resume
 * jumps to the label paired with the first key it takes. FUN_038049FC runs a guarded setup
 * sequence, while FUN_03804A88 leads through FUN_03804ABA into the indexed halfword comparison of
 * static_1_03804AFC and FUN_03804B20.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Pushes R3, R4, R5 and R14, then calls two setup routines and FUN_037FEAC0. After
            /// that it checks a guard word at offset 20 of a structure whose pointer is read from a
            /// fixed address. Only when that word is zero does it set it to 1 and run the rest of
            /// the sequence, so later calls skip straight to the epilogue. The sequence can also
            /// stop early on one specific result from FUN_03804540.
            /// </summary>
            public static void FUN_038049FC(RecompContext ctx)
            {
                Recomp.NoteEntry(58739196u);
                // The incoming link is captured before any call overwrites R14. Bit 0 is cleared
                // so that the exit comparison ignores the state bit the link carries.
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // Keys are tried in order and the first one taken picks the label. If none
                // matches, execution falls through to the normal entry path, including the stack
                // push.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(58739202u))
                    {
                        goto L_03804a02;
                    }
                    if (Recomp.TakePendingResume(58739206u))
                    {
                        goto L_03804a06;
                    }
                    if (Recomp.TakePendingResume(58739212u))
                    {
                        goto L_03804a0c;
                    }
                    if (Recomp.TakePendingResume(58739228u))
                    {
                        goto L_03804a1c;
                    }
                    if (Recomp.TakePendingResume(58739232u))
                    {
                        goto L_03804a20;
                    }
                    if (Recomp.TakePendingResume(58739244u))
                    {
                        goto L_03804a2c;
                    }
                    if (Recomp.TakePendingResume(58739252u))
                    {
                        goto L_03804a34;
                    }
                    if (Recomp.TakePendingResume(58739256u))
                    {
                        goto L_03804a38;
                    }
                    if (Recomp.TakePendingResume(58739264u))
                    {
                        goto L_03804a40;
                    }
                    if (Recomp.TakePendingResume(58739272u))
                    {
                        goto L_03804a48;
                    }
                    if (Recomp.TakePendingResume(58739280u))
                    {
                        goto L_03804a50;
                    }
                }
                // The block cost is added before the event check, so events due within this block
                // run before the push.
                Cycles += 6L;
                Recomp.NoteBlock(ctx, 58739196u);
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58739196u);
                }
                uint sp = ctx.R13;
                uint frame = sp - 16;
                // The frame holds R3, R4, R5 and R14 at offsets 0, 4, 8 and 12. The epilogue pops
                // it back in that order.
                Write32(frame, ctx.R3);
                Write32(frame + 4, ctx.R4);
                Write32(frame + 8, ctx.R5);
                Write32(frame + 12, ctx.R14);
                // The sequential-access discount that CPUTiming reports for the four-word store is
                // taken back off the cycles already charged.
                Cycles -= CPUTiming.SequentialSaving(frame, 4);
                ctx.R13 = sp - 16;
                Cycles += 4L;
                // The link is the resume key plus one. Its set bit 0 makes the callee's return
                // restore the Thumb bit through the CPSR write at the end of each routine.
                ctx.R14 = 58739203u;
                Recomp.PushActiveCall(58739202u);
                Funcs.FUN_03804A70(ctx);
                Recomp.PopActiveCall();
                // If the unwind is not meant to resume at this call, this frame is left as is. A
                // later re-entry can then continue at the label that follows.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739202u))
                {
                    return;
                }
            L_03804a02:
                Cycles += 4L;
                Cycles += 4L;
                ctx.R14 = 58739207u;
                Recomp.PushActiveCall(58739206u);
                Funcs.FUN_03804A7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739206u))
                {
                    return;
                }
            L_03804a06:
                Cycles += 8L;
                // R0 is loaded from a fixed address and passed as the argument of FUN_037FEAC0.
                ctx.R0 = Loads.Word(58739288u);
                Cycles += 4L;
                ctx.R14 = 58739213u;
                Recomp.PushActiveCall(58739212u);
                Funcs.FUN_037FEAC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739212u))
                {
                    return;
                }
            L_03804a0c:
                Cycles += 12L;
                ctx.R4 = Loads.Word(58739292u);
                // R4 keeps the structure pointer for the rest of the routine. It is used for the
                // guard word at +20 and for the halfword store at offset 0.
                ctx.R0 = Loads.Word(ctx.R4 + 20u);
                uint stateDiff = ctx.R0 - 0u;
                ctx.N = (int)stateDiff < 0;
                ctx.Z = stateDiff == 0;
                // Comparing with zero always sets C, and V works out to R0 & 0, so V is always
                // cleared. Only Z decides the branch.
                ctx.C = ctx.R0 >= 0u;
                ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ stateDiff)) < 0;
                if (!ctx.Z)
                {
                    Cycles += 4L;
                    goto L_03804a50;
                }
                Cycles += 8L;
                uint initFlag = 1u;
                ctx.N = (int)initFlag < 0;
                ctx.Z = initFlag == 0;
                ctx.R5 = initFlag;
                // The guard is set to 1 before the remaining calls run. A nested or later call
                // therefore sees a nonzero value and exits.
                Write32(ctx.R4 + 20u, ctx.R5);
                Cycles += 4L;
                ctx.R14 = 58739229u;
                Recomp.PushActiveCall(58739228u);
                Funcs.FUN_038047F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739228u))
                {
                    return;
                }
            L_03804a1c:
                Cycles += 4L;
                Cycles += 4L;
                ctx.R14 = 58739233u;
                Recomp.PushActiveCall(58739232u);
                Funcs.FUN_03804540(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739232u))
                {
                    return;
                }
            L_03804a20:
                Cycles += 6L;
                // R5 still holds 1, so R1 = 1 - 4 wraps to 0xFFFFFFFD. The early exit is taken
                // only when FUN_03804540 returns that value (-3 as signed).
                ctx.R1 = ctx.R5 - 4;
                uint lhs = ctx.R0;
                uint rhs = ctx.R1;
                uint valueDiff = lhs - rhs;
                ctx.N = (int)valueDiff < 0;
                ctx.Z = valueDiff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ valueDiff)) < 0;
                if (ctx.Z)
                {
                    Cycles += 4L;
                    goto L_03804a50;
                }
                Cycles += 6L;
                // Only the low 16 bits of the FUN_03804540 result are stored, at offset 0 of the
                // guarded structure.
                Write16(ctx.R4, (ushort)ctx.R0);
                Cycles += 4L;
                ctx.R14 = 58739245u;
                Recomp.PushActiveCall(58739244u);
                Funcs.FUN_037FEB1C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739244u))
                {
                    return;
                }
            L_03804a2c:
                Cycles += 10L;
                ctx.R1 = Loads.Word(58739296u);
                // This mirrors a flag-setting move. N and Z are cleared because the constant is
                // nonzero, and C and V are left unchanged.
                uint firstId = 13u - 0u;
                ctx.N = (int)firstId < 0;
                ctx.Z = firstId == 0;
                ctx.R0 = 13u;
                Cycles += 4L;
                ctx.R14 = 58739253u;
                Recomp.PushActiveCall(58739252u);
                // Each FUN_037FEBD0 call gets a small constant in R0 and a word from a fixed
                // address in R1. Here it is 13; later calls pass 13, 16 and 17.
                Funcs.FUN_037FEBD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739252u))
                {
                    return;
                }
            L_03804a34:
                Cycles += 4L;
                Cycles += 4L;
                ctx.R14 = 58739257u;
                Recomp.PushActiveCall(58739256u);
                // FUN_03804A88 runs between the first two FUN_037FEBD0 calls. Its results in R0
                // and R1 are overwritten by the next setup.
                Funcs.FUN_03804A88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739256u))
                {
                    return;
                }
            L_03804a38:
                Cycles += 10L;
                ctx.R1 = Loads.Word(58739300u);
                uint secondId = 13u - 0u;
                ctx.N = (int)secondId < 0;
                ctx.Z = secondId == 0;
                ctx.R0 = 13u;
                Cycles += 4L;
                ctx.R14 = 58739265u;
                Recomp.PushActiveCall(58739264u);
                Funcs.FUN_037FEBD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739264u))
                {
                    return;
                }
            L_03804a40:
                Cycles += 10L;
                ctx.R1 = Loads.Word(58739304u);
                uint thirdId = 16u - 0u;
                ctx.N = (int)thirdId < 0;
                ctx.Z = thirdId == 0;
                ctx.R0 = 16u;
                Cycles += 4L;
                ctx.R14 = 58739273u;
                Recomp.PushActiveCall(58739272u);
                Funcs.FUN_037FEBD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739272u))
                {
                    return;
                }
            L_03804a48:
                Cycles += 10L;
                ctx.R1 = Loads.Word(58739308u);
                uint fourthId = 17u - 0u;
                ctx.N = (int)fourthId < 0;
                ctx.Z = fourthId == 0;
                ctx.R0 = 17u;
                Cycles += 4L;
                ctx.R14 = 58739281u;
                Recomp.PushActiveCall(58739280u);
                Funcs.FUN_037FEBD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739280u))
                {
                    return;
                }
            L_03804a50:
                uint target;
                // The loop repeats the whole pop only when the popped target equals the one listed
                // address. Every other case leaves after one pass.
                while (true)
                {
                    Cycles += 10L;
                    uint popBase = ctx.R13;
                    uint address = popBase;
                    // The first pop restores R3, R4 and R5 from the frame. The second pop reads
                    // the saved R14 into R3, so R3 ends up holding the return target, not its
                    // value at entry.
                    ctx.R3 = Read32(address);
                    ctx.R4 = Read32(address + 4);
                    ctx.R5 = Read32(address + 8);
                    Cycles -= CPUTiming.SequentialSaving(address, 3);
                    ctx.R13 = popBase + 12;
                    uint returnBase = ctx.R13;
                    uint returnSlot = returnBase;
                    ctx.R3 = Read32(returnSlot);
                    ctx.R13 = returnBase + 4;
                    target = ctx.R3;
                    Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    // The ordinary case is a target equal to the entry link, which breaks out and
                    // returns normally.
                    if ((target & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((target & 0xFFFFFFFEu) == 58739280u)
                        {
                            continue;
                        }
                        // The unsigned subtraction wraps for targets below 58739198, so this is
                        // true only for the 88 addresses from 58739198 upward. For example,
                        // 58739200 gives 2 and throws, while 58739100 wraps to a huge value and
                        // does not.
                        if ((target & 0xFFFFFFFEu) - 58739198u < 88u)
                        {
                            throw Recomp.JumpError("FUN_038049FC", 58739284u, target);
                        }
                        uint linkRegister = ctx.R14;
                        // Any other target is run as an indirect jump. TailJump then reconciles
                        // the saved link with the captured return address.
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                    }
                    break;
                }
                // The mask 0xFFFFFFDF clears only CPSR bit 5 (Thumb). The bit is then set again
                // from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1) << 5), 255);
            }

            /// <summary>
            /// Takes a routine address from a fixed location and jumps to it. It returns directly
            /// when that address equals the caller's link and dispatches indirectly otherwise.
            /// </summary>
            public static void FUN_03804A70(RecompContext ctx)
            {
                Recomp.NoteEntry(58739312u);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // A resume at the single key skips the entry accounting and goes straight to the
                // jump.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58739316u))
                {
                    Cycles += 2L;
                    Recomp.NoteBlock(ctx, 58739312u);
                    if (Cycles >= NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 58739312u);
                    }
                    Cycles += 4L;
                }
                while (true)
                {
                    Cycles += 4L;
                    uint target = Loads.Word(58739320u);
                    // The jump cost is computed as an ARM-state jump whatever bit 0 of the target
                    // is.
                    Cycles += CPUTiming.JumpCycles(target, false);
                    if ((target & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((target & 0xFFFFFFFEu) == 58739316u)
                        {
                            continue;
                        }
                        // This is true only for the six addresses from 58739314 upward. The resume
                        // key itself is handled by the continue above.
                        if ((target & 0xFFFFFFFEu) - 58739314u < 6u)
                        {
                            throw Recomp.JumpError("FUN_03804A70", 58739316u, target);
                        }
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                    }
                    break;
                }
                // The Thumb bit comes from R14 at exit, not from the loaded target, so a callee
                // that changed R14 decides the state.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Works the same way as FUN_03804A70 but reads its target from a different fixed
            /// address, with its own resume key and error window.
            /// </summary>
            public static void FUN_03804A7C(RecompContext ctx)
            {
                Recomp.NoteEntry(58739324u);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58739328u))
                {
                    Cycles += 2L;
                    Recomp.NoteBlock(ctx, 58739324u);
                    if (Cycles >= NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 58739324u);
                    }
                    Cycles += 4L;
                }
                while (true)
                {
                    Cycles += 4L;
                    uint target = Loads.Word(58739332u);
                    Cycles += CPUTiming.JumpCycles(target, false);
                    if ((target & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((target & 0xFFFFFFFEu) == 58739328u)
                        {
                            continue;
                        }
                        if ((target & 0xFFFFFFFEu) - 58739326u < 6u)
                        {
                            throw Recomp.JumpError("FUN_03804A7C", 58739328u, target);
                        }
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Pushes R3–R7 and R14, reserves 16 bytes of locals, and uses a busy word at offset 8
            /// of a structure whose pointer sits at a fixed address. If that word is already set,
            /// or bit 0 of a halfword at R7 is clear, it tail-calls static_1_03804B56. Otherwise it
            /// calls FUN_03802258 and continues into FUN_03804ABA with the stack frame still open.
            /// </summary>
            public static void FUN_03804A88(RecompContext ctx)
            {
                Recomp.NoteEntry(58739336u);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58739366u))
                {
                    Cycles += 16L;
                    Recomp.NoteBlock(ctx, 58739336u);
                    if (Cycles >= NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 58739336u);
                    }
                    uint sp = ctx.R13;
                    uint frame = sp - 24;
                    Write32(frame, ctx.R3);
                    Write32(frame + 4, ctx.R4);
                    Write32(frame + 8, ctx.R5);
                    Write32(frame + 12, ctx.R6);
                    Write32(frame + 16, ctx.R7);
                    Write32(frame + 20, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(frame, 6);
                    ctx.R13 = sp - 24;
                    // These 16 bytes of locals are filled later at sp+0, sp+4, sp+8 and sp+12 by
                    // this routine and FUN_03804ABA.
                    ctx.R13 = ctx.R13 - 16;
                    ctx.R5 = Loads.Word(58739552u);
                    ctx.R0 = Loads.Word(ctx.R5 + 8u);
                    uint busyDiff = ctx.R0 - 0u;
                    ctx.N = (int)busyDiff < 0;
                    ctx.Z = busyDiff == 0;
                    ctx.C = ctx.R0 >= 0u;
                    ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ busyDiff)) < 0;
                    if (!ctx.Z)
                    {
                        Cycles += 4L;
                        uint busyLink = ctx.R14;
                        Funcs.static_1_03804B56(ctx);
                        Recomp.TailJump(ctx, busyLink, returnAddress);
                        return;
                    }
                    Cycles += 16L;
                    ctx.R4 = 1u;
                    ctx.R7 = Loads.Word(58739556u);
                    // The busy word is set to 1 before the enable check. On the disabled path it
                    // stays 1 when control goes to static_1_03804B56.
                    Write32(ctx.R5 + 8u, ctx.R4);
                    ctx.R0 = Loads.Halfword(ctx.R7);
                    uint enabledBit = ctx.R0 & ctx.R4;
                    ctx.N = (int)enabledBit < 0;
                    ctx.Z = enabledBit == 0;
                    if (ctx.Z)
                    {
                        Cycles += 4L;
                        uint disabledLink = ctx.R14;
                        Funcs.static_1_03804B56(ctx);
                        Recomp.TailJump(ctx, disabledLink, returnAddress);
                        return;
                    }
                    Cycles += 6L;
                    // With R4 = 1, R0 = 1 << 18 = 262144. The carry is bit 14 of R4, which is 0
                    // here.
                    uint shifted = ctx.R4 << 18;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R4 & 0x4000) != 0;
                    ctx.R0 = shifted;
                    Cycles += 4L;
                    ctx.R14 = 58739367u;
                    Recomp.PushActiveCall(58739366u);
                    Funcs.FUN_03802258(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739366u))
                    {
                        return;
                    }
                }
                // The resume path lands here without reloading anything. It relies on R4 = 1, R5
                // and R7 still holding the values set before FUN_03802258 was called.
                Cycles += 16L;
                // The FUN_03802258 result is kept in the local at sp+8.
                Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R0 = ctx.R7;
                uint baseAddress = ctx.R0;
                uint offset = 248u;
                // The halfword 248 bytes below R7 is read into R6 before 1 is written there. This
                // keeps its previous value available to later code.
                uint registerAddress = baseAddress - offset;
                ctx.V = (int)((baseAddress ^ offset) & (baseAddress ^ registerAddress)) < 0;
                ctx.R0 = registerAddress;
                ctx.R6 = Loads.Halfword(ctx.R0);
                Write16(ctx.R0, (ushort)ctx.R4);
                // R4 becomes the top 14 bits of the R7 pointer. The carry is bit 17 of R7.
                uint upperBits = ctx.R7 >> 18;
                ctx.N = (int)upperBits < 0;
                ctx.Z = upperBits == 0;
                ctx.C = (ctx.R7 & 0x20000) != 0;
                ctx.R4 = upperBits;
                Cycles += 4L;
                uint linkRegister = ctx.R14;
                // FUN_03804ABA continues with R5 still pointing at the busy-word structure. It
                // reads the word at R5+40 from there.
                Funcs.FUN_03804ABA(ctx);
                Recomp.TailJump(ctx, linkRegister, returnAddress);
            }

            /// <summary>
            /// One retry step of the FUN_03804ABA poll. It passes R4 to FUN_037FB290 and then
            /// enters FUN_03804ABA again, whose entry key equals this call's resume key.
            /// </summary>
            public static void static_1_03804AB4(RecompContext ctx)
            {
                Recomp.NoteEntry(58739380u);
                Cycles += 6L;
                Recomp.NoteBlock(ctx, 58739380u);
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58739380u);
                }
                uint value = ctx.R4;
                uint addend = 0u;
                // Adding zero leaves R0 equal to R4. C and V are always cleared, because sum <
                // value and (value ^ sum) are both zero.
                uint sum = value + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < value;
                ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                ctx.R0 = sum;
                Cycles += 4L;
                ctx.R14 = 58739387u;
                Recomp.PushActiveCall(58739386u);
                Funcs.FUN_037FB290(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739386u))
                {
                    return;
                }
                // The R14 in effect when FUN_03804ABA starts becomes its captured return address.
                Funcs.FUN_03804ABA(ctx);
            }

            /// <summary>
            /// Polls the word at R5+40 through static_1_03804AB4 until it equals 1. It then builds
            /// a table pointer, calls FUN_03804540 and FUN_03804B74, derives two mask values, sets
            /// R3 = 0, and continues into FUN_03804B22.
            /// </summary>
            public static void FUN_03804ABA(RecompContext ctx)
            {
                Recomp.NoteEntry(58739386u);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(58739424u))
                    {
                        goto L_03804ae0;
                    }
                    if (Recomp.TakePendingResume(58739434u))
                    {
                        goto L_03804aea;
                    }
                }
                Cycles += 8L;
                Recomp.NoteBlock(ctx, 58739386u);
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58739386u);
                }
                ctx.R0 = Loads.Word(ctx.R5 + 40u);
                uint value = ctx.R0;
                uint one = 1u;
                uint diff = value - one;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = value >= one;
                ctx.V = (int)((value ^ one) & (value ^ diff)) < 0;
                // Any value other than 1 takes the retry path. Each retry runs one FUN_037FB290
                // call and comes back here through a nested call.
                if (!ctx.Z)
                {
                    Cycles += 4L;
                    uint retryLink = ctx.R14;
                    Funcs.static_1_03804AB4(ctx);
                    Recomp.TailJump(ctx, retryLink, returnAddress);
                    return;
                }
                Cycles += 38L;
                ctx.R0 = Loads.Word(58739552u);
                ctx.R5 = Loads.Word(58739560u);
                ctx.R0 = Loads.Word(ctx.R0 + 24u);
                ctx.R4 = 1u;
                // The pointer is ((word & R5) >> 6) * 32 + R5 + 64. For example, a masked value of
                // 128 gives 2 * 32 = 64, so the result is R5 + 128.
                ctx.R0 = ctx.R0 & ctx.R5;
                ctx.R0 = ctx.R0 >> 6;
                ctx.R1 = ctx.R0 << 5;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 64u;
                ctx.R0 = ctx.R1 + ctx.R0;
                // The sp+4 local later serves as the halfword table base in static_1_03804AFC.
                Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = 2u;
                // R0 = 2 << 26 = 134217728, and R7 becomes 134217732. static_1_03804AFC indexes
                // from that.
                ctx.R0 = ctx.R0 << 26;
                uint ioBase = ctx.R0;
                uint increment = 4u;
                uint ioAddress = ioBase + increment;
                ctx.N = (int)ioAddress < 0;
                ctx.Z = ioAddress == 0;
                ctx.C = ioAddress < ioBase;
                ctx.V = (int)((ioBase ^ ioAddress) & (increment ^ ioAddress)) < 0;
                ctx.R7 = ioAddress;
                Cycles += 4L;
                ctx.R14 = 58739425u;
                Recomp.PushActiveCall(58739424u);
                Funcs.FUN_03804540(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739424u))
                {
                    return;
                }
            L_03804ae0:
                Cycles += 10L;
                // Shifting left then right by 16 keeps the low half, so 0x12345678 becomes 0x5678.
                // The carry reads bit 15 of a value whose low 16 bits are zero, so it is always
                // cleared.
                ctx.R0 = ctx.R0 << 16;
                uint halfword = ctx.R0 >> 16;
                ctx.N = (int)halfword < 0;
                ctx.Z = halfword == 0;
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R0 = halfword;
                Write32(ctx.R13, ctx.R0);
                Cycles += 4L;
                ctx.R14 = 58739435u;
                Recomp.PushActiveCall(58739434u);
                Funcs.FUN_03804B74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58739434u))
                {
                    return;
                }
            L_03804aea:
                Cycles += 18L;
                // Both masks depend on R5 >> 9. R12 = 3 ^ (R5 >> 9) serves index 77, and 132 ^ (R5
                // >> 9) at sp+12 serves index 76 in static_1_03804AFC.
                uint shifted = ctx.R5 >> 9;
                ctx.C = (ctx.R5 & 0x100) != 0;
                ctx.R1 = shifted;
                ctx.R0 = 3u;
                ctx.R0 = ctx.R0 ^ ctx.R1;
                ctx.R12 = ctx.R0;
                ctx.R0 = 132u;
                ctx.R0 = ctx.R0 ^ ctx.R1;
                uint zero = 0u;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0;
                // R3 = 0 is the starting index for the comparison loop.
                ctx.R3 = zero;
                Write32(ctx.R13 + 12u, ctx.R0);
                Cycles += 4L;
                uint linkRegister = ctx.R14;
                Funcs.FUN_03804B22(ctx);
                Recomp.TailJump(ctx, linkRegister, returnAddress);
            }

            /// <summary>
            /// Compares entry R3 of two halfword tables. The value from the table at R7 is checked
            /// against R2 masked by the halfword at (sp+4) + R3*2 + 4. R2 is normally R1, but sp+12
            /// is used for index 76 and R12 for index 77. A match goes to FUN_03804B20; a mismatch
            /// sets R4 = 0 and goes to static_1_03804B26.
            /// </summary>
            public static void static_1_03804AFC(RecompContext ctx)
            {
                Recomp.NoteEntry(58739452u);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(58739462u))
                    {
                        goto L_03804b06;
                    }
                    if (Recomp.TakePendingResume(58739468u))
                    {
                        goto L_03804b0c;
                    }
                }
                Cycles += 6L;
                Recomp.NoteBlock(ctx, 58739452u);
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58739452u);
                }
                ctx.R2 = ctx.R1;
                // Only Z is set by this comparison. For R3 = 76 the check for 77 is skipped,
                // because the branch goes straight to the table lookup.
                uint diff76 = ctx.R3 - 76u;
                ctx.Z = diff76 == 0;
                if (!ctx.Z)
                {
                    Cycles += 4L;
                }
                else
                {
                    Cycles += 6L;
                    ctx.R2 = Loads.Word(ctx.R13 + 12u);
                    Cycles += 4L;
                    goto L_03804b0c;
                }
            L_03804b06:
                Cycles += 4L;
                uint diff77 = ctx.R3 - 77u;
                ctx.Z = diff77 == 0;
                if (!ctx.Z)
                {
                    Cycles += 4L;
                }
                else
                {
                    Cycles += 2L;
                    ctx.R2 = ctx.R12;
                }
            L_03804b0c:
                Cycles += 22L;
                ctx.R5 = Loads.Word(ctx.R13 + 4u);
                // R3 is doubled into a byte offset. For R3 = 5 this reads the halfwords at
                // table+14 and at R7+10.
                ctx.R0 = ctx.R3 << 1;
                ctx.R5 = ctx.R5 + ctx.R0;
                ctx.R5 = Loads.Halfword(ctx.R5 + 4u);
                ctx.R0 = Loads.Halfword(ctx.R7 + ctx.R0);
                ctx.R2 = ctx.R2 & ctx.R5;
                uint masked = ctx.R2;
                uint expected = ctx.R0;
                uint diff = masked - expected;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = masked >= expected;
                ctx.V = (int)((masked ^ expected) & (masked ^ diff)) < 0;
                // The masked value must equal the R7 entry exactly. The full compare flags are
                // set, but only Z picks the path.
                if (ctx.Z)
                {
                    Cycles += 4L;
                    uint matchLink = ctx.R14;
                    Funcs.FUN_03804B20(ctx);
                    Recomp.TailJump(ctx, matchLink, returnAddress);
                    return;
                }
                Cycles += 4L;
                uint zero = 0u;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0;
                ctx.R4 = zero;
                Cycles += 4L;
                uint linkRegister = ctx.R14;
                Funcs.static_1_03804B26(ctx);
                Recomp.TailJump(ctx, linkRegister, returnAddress);
            }

            /// <summary>
            /// Increments the index in R3, setting the flags of an add with 1, and continues into
            /// FUN_03804B22. The comparison moves on to the next entry.
            /// </summary>
            public static void FUN_03804B20(RecompContext ctx)
            {
                Recomp.NoteEntry(58739488u);
                Cycles += 2L;
                Recomp.NoteBlock(ctx, 58739488u);
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58739488u);
                }
                uint index = ctx.R3;
                uint step = 1u;
                uint next = index + step;
                ctx.N = (int)next < 0;
                ctx.Z = next == 0;
                // The carry is set only when R3 wraps from 0xFFFFFFFF to 0.
                ctx.C = next < index;
                ctx.V = (int)((index ^ next) & (step ^ next)) < 0;
                ctx.R3 = next;
                Funcs.FUN_03804B22(ctx);
            }
        }
    }
}
