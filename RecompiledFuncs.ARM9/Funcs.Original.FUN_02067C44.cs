/*
 * Runs the ARM9 Thumb routine at 0x02067C44 against a RecompContext and adds its cost to
 * Scheduler.Cycles. It saves R3–R7 and R14 in a 24-byte stack frame and keeps the incoming R0 in
 * R5, which is then passed as R0 to every call. It calls FUN_02067A08, then alternates
 * FUN_020C98F0 and FUN_020C9A54 calls with fixed R1/R2 values, including a loop of 15 FUN_020C98F0
 * calls over 16-byte steps from 0x0219C49C. The low halfwords returned by FUN_020C9A54 are stored
 * at 0x0219C096 and 0x020FF90C. At the end it sets bit 4 of the word at 0x0219C0EC, restores the
 * frame and returns. A pending resume picks a stage, so blocks guarded by a lower stage are
 * skipped.
 */
#pragma warning disable CS8981

using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02067C44(RecompContext ctx) {
            // 02067C44
            Recomp.NoteEntry(0x02067C44u);
            // Bit 0 of R14 only marks Thumb state, so it is cleared here and at the exit test,
            // where the popped address is compared to this one.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // Stage -1 means a fresh entry. Each resume address sets a stage so that only the work
            // after that point runs. Every address is the instruction just after a call, except
            // 0x02067C74, which is the loop head. For example, stage 5 resumes just after the
            // loop's call and goes straight to the counter increment.
            int stage = -1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02067C4Cu)) stage = 0;
                else if (Recomp.TakePendingResume(0x02067C5Cu)) stage = 1;
                else if (Recomp.TakePendingResume(0x02067C64u)) stage = 2;
                else if (Recomp.TakePendingResume(0x02067C70u)) stage = 3;
                else if (Recomp.TakePendingResume(0x02067C74u)) stage = 4;
                else if (Recomp.TakePendingResume(0x02067C80u)) stage = 5;
                else if (Recomp.TakePendingResume(0x02067C92u)) stage = 6;
                else if (Recomp.TakePendingResume(0x02067C9Au)) stage = 7;
                else if (Recomp.TakePendingResume(0x02067CA8u)) stage = 8;
            }

            if (stage < 0) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067C40u, 4, true);
                Recomp.NoteBlock(ctx, 0x02067C44u);
                // Pending scheduler events are handled once the cycle count reaches NextEvent,
                // before this block changes any register or memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02067C44u);
                }
                uint sp = ctx.R13;
                // The layout is R3 at frame, R4 at +4, R5 at +8, R6 at +0xC, R7 at +0x10 and R14
                // at +0x14. The exit code reads the same offsets back.
                uint frame = sp - 0x18u;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 0x4u, ctx.R4);
                Memory.Write32(frame + 0x8u, ctx.R5);
                Memory.Write32(frame + 0xCu, ctx.R6);
                Memory.Write32(frame + 0x10u, ctx.R7);
                Memory.Write32(frame + 0x14u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = sp - 0x18u;
                // Adding zero copies R0 into R5 and sets flags. Because b is zero, C and V always
                // end false, while N and Z follow the value.
                uint a = ctx.R0;
                uint b = 0u;
                uint res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                ctx.R5 = res;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067A08u, true);
                // The link value is the call site plus one, so its bit 0 marks a Thumb return.
                // PushActiveCall and TryResumeAt use the even address.
                ctx.R14 = 0x02067C4Du;
                PushActiveCall(0x02067C4Cu);
                Funcs.FUN_02067A08(ctx);
                PopActiveCall();
                // When an unwind is in progress, execution continues here only if TryResumeAt
                // accepts this address. Otherwise the method returns at once and leaves R13
                // lowered by the frame.
                if (IsUnwinding && !Recomp.TryResumeAt(0x02067C4Cu)) {
                    return;
                }
            }

            // 02067C4C
            if (stage < 1) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067C40u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067CB4u);
                // R6 serves as the base for the stores at +0x30 (0x0219C0A8) and +0x1E
                // (0x0219C096) until it is replaced at the loop setup. R4 = 0 also starts the loop
                // counter.
                ctx.R6 = 0x0219C078u;
                ctx.R4 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067CB8u);
                ctx.R2 = 0x0219C140u;
                uint a0 = ctx.R5;
                uint b0 = 0u;
                uint res0 = a0 + b0;
                ctx.C = res0 < a0;
                ctx.V = (int)((a0 ^ res0) & (b0 ^ res0)) < 0;
                ctx.R0 = res0;
                // The final flags mix two sources: C and V come from the copy (both false), and N
                // and Z come from 0x40 (both false).
                uint count0 = 0x40u;
                ctx.N = (int)count0 < 0;
                ctx.Z = count0 == 0u;
                ctx.R1 = count0;
                // The zero from R4 is stored at 0x0219C0A8 before the call, so the call sees it
                // already written.
                Memory.Write32(ctx.R6 + 0x30u, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98F0u, true);
                ctx.R14 = 0x02067C5Du;
                PushActiveCall(0x02067C5Cu);
                Funcs.FUN_020C98F0(ctx);
                PopActiveCall();
                if (IsUnwinding && !Recomp.TryResumeAt(0x02067C5Cu)) {
                    return;
                }
            }

            // 02067C5C
            if (stage < 2) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067C40u, 2, true) + CPUTiming.FetchCycles(0x02067C60u, 2, true);
                uint a1 = ctx.R5;
                uint b1 = 0u;
                uint res1 = a1 + b1;
                ctx.C = res1 < a1;
                ctx.V = (int)((a1 ^ res1) & (b1 ^ res1)) < 0;
                ctx.R0 = res1;
                uint count1 = 0xAu;
                ctx.N = (int)count1 < 0;
                ctx.Z = count1 == 0u;
                ctx.R1 = count1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9A54u, true);
                ctx.R14 = 0x02067C65u;
                PushActiveCall(0x02067C64u);
                Funcs.FUN_020C9A54(ctx);
                PopActiveCall();
                if (IsUnwinding && !Recomp.TryResumeAt(0x02067C64u)) {
                    return;
                }
            }

            // 02067C64
            if (stage < 3) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067C60u, 6, true);
                // The low halfword of the R0 returned by FUN_020C9A54 (called with R1 = 10) is
                // stored at 0x0219C096.
                Memory.Write16(ctx.R6 + 0x1Eu, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067CBCu);
                ctx.R2 = 0x0219C150u;
                uint a2 = ctx.R5;
                uint b2 = 0u;
                uint res2 = a2 + b2;
                ctx.C = res2 < a2;
                ctx.V = (int)((a2 ^ res2) & (b2 ^ res2)) < 0;
                ctx.R0 = res2;
                uint count2 = 0x60u;
                ctx.N = (int)count2 < 0;
                ctx.Z = count2 == 0u;
                ctx.R1 = count2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98F0u, true);
                ctx.R14 = 0x02067C71u;
                PushActiveCall(0x02067C70u);
                Funcs.FUN_020C98F0(ctx);
                PopActiveCall();
                if (IsUnwinding && !Recomp.TryResumeAt(0x02067C70u)) {
                    return;
                }
            }

            // 02067C70
            if (stage < 4) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067C60u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067CC0u);
                // R6 is now the table base for the loop. R7 = 0x80 is the R1 value for every loop
                // call and for the last call.
                ctx.R6 = 0x0219C49Cu;
                ctx.R7 = 0x80u;
            }

            while (true) {
                if (stage < 6) {
                    // On a stage-5 resume, the first pass skips the call and only increments R4 as
                    // held in ctx. Later passes run normally.
                    bool resumeAfterCall = stage == 5;
                    while (true) {
                        if (!resumeAfterCall) {
                            // 02067C74
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067C60u, 6, true);
                            Recomp.NoteBlock(ctx, 0x02067C74u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                                Recomp.HandleEvents(ctx, 0x02067C74u);
                            }
                            // R2 = R6 + R4 * 16. R4 = 0 gives 0x0219C49C and R4 = 14 gives
                            // 0x0219C57C.
                            ctx.R2 = ctx.R4 << 4;
                            ctx.R0 = ctx.R5;
                            ctx.R1 = ctx.R7;
                            uint a6 = ctx.R6;
                            uint b7 = ctx.R2;
                            uint res8 = a6 + b7;
                            ctx.N = (int)res8 < 0;
                            ctx.Z = res8 == 0u;
                            ctx.C = res8 < a6;
                            ctx.V = (int)((a6 ^ res8) & (b7 ^ res8)) < 0;
                            ctx.R2 = res8;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98F0u, true);
                            ctx.R14 = 0x02067C81u;
                            PushActiveCall(0x02067C80u);
                            Funcs.FUN_020C98F0(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !Recomp.TryResumeAt(0x02067C80u)) {
                                return;
                            }
                        }
                        resumeAfterCall = false;

                        // 02067C80
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02067C80u, 3, true);
                        // R4 is incremented and then compared with 15, as a subtraction whose N
                        // and V flags are kept. From 0 this gives 15 calls; when R4 reaches 15,
                        // diff is 0 and the loop exits.
                        ctx.R4 = ctx.R4 + 1u;
                        uint index = ctx.R4;
                        uint limit = 0xFu;
                        uint diff = index - limit;
                        ctx.N = (int)diff < 0;
                        ctx.V = (int)((index ^ limit) & (index ^ diff)) < 0;
                        // N differing from V is the signed less-than test, so the loop repeats
                        // while R4 < 15 as a signed value.
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02067C74u, true);
                            continue;
                        }
                        break;
                    }

                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02067C80u, 6, true);
                    ctx.R1 = 0xFu;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067CC4u);
                    ctx.R2 = 0x02100248u;
                    uint a3 = ctx.R5;
                    uint b3 = 0u;
                    uint res3 = a3 + b3;
                    // Only V comes from the copy here. N, Z and C are set by the shift that
                    // follows.
                    ctx.V = (int)((a3 ^ res3) & (b3 ^ res3)) < 0;
                    ctx.R0 = res3;
                    // R1 = 0xF << 6 = 0x3C0. C takes bit 26 of the source, the last bit shifted
                    // out, which is false for 0xF.
                    uint shifted = ctx.R1 << 6;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0u;
                    ctx.C = (ctx.R1 & 0x04000000u) != 0u;
                    ctx.R1 = shifted;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98F0u, true);
                    ctx.R14 = 0x02067C93u;
                    PushActiveCall(0x02067C92u);
                    Funcs.FUN_020C98F0(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !Recomp.TryResumeAt(0x02067C92u)) {
                        return;
                    }
                }

                // 02067C92
                if (stage < 7) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02067C80u, 4, true);
                    uint a4 = ctx.R5;
                    uint b4 = 0u;
                    uint res4 = a4 + b4;
                    ctx.C = res4 < a4;
                    ctx.V = (int)((a4 ^ res4) & (b4 ^ res4)) < 0;
                    ctx.R0 = res4;
                    // Second FUN_020C9A54 call, this time with R1 = 8. Its R0 result is stored by
                    // the next block.
                    uint count4 = 0x8u;
                    ctx.N = (int)count4 < 0;
                    ctx.Z = count4 == 0u;
                    ctx.R1 = count4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9A54u, true);
                    ctx.R14 = 0x02067C9Bu;
                    PushActiveCall(0x02067C9Au);
                    Funcs.FUN_020C9A54(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !Recomp.TryResumeAt(0x02067C9Au)) {
                        return;
                    }
                }

                // 02067C9A
                if (stage < 8) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02067C80u, 3, true) + CPUTiming.FetchCycles(0x02067CA0u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067CC8u);
                    ctx.R1 = 0x020FF90Cu;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067CCCu);
                    ctx.R2 = 0x0219C1C8u;
                    // The low halfword of that result goes to 0x020FF90C before R0 is replaced
                    // with R5 for the last call.
                    Memory.Write16(ctx.R1, (ushort)ctx.R0);
                    ctx.R0 = ctx.R5;
                    // R1 gets R7 (0x80) through an add of zero, so C and V end false.
                    uint a5 = ctx.R7;
                    uint b5 = 0u;
                    uint res5 = a5 + b5;
                    ctx.N = (int)res5 < 0;
                    ctx.Z = res5 == 0u;
                    ctx.C = res5 < a5;
                    ctx.V = (int)((a5 ^ res5) & (b5 ^ res5)) < 0;
                    ctx.R1 = res5;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98F0u, true);
                    ctx.R14 = 0x02067CA9u;
                    PushActiveCall(0x02067CA8u);
                    Funcs.FUN_020C98F0(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !Recomp.TryResumeAt(0x02067CA8u)) {
                        return;
                    }
                }

                // 02067CA8
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02067CA0u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067CB4u);
                ctx.R1 = 0x0219C078u;
                ctx.R0 = 0x10u;
                // The word at 0x0219C0EC is read, ORed with 0x10 and written back, so only bit 4
                // is forced on.
                ctx.R2 = Loads.Word(ctx.R1 + 0x74u);
                uint flags = ctx.R0 | ctx.R2;
                ctx.N = (int)flags < 0;
                ctx.Z = flags == 0u;
                ctx.R0 = flags;
                Memory.Write32(ctx.R1 + 0x74u, ctx.R0);
                uint stackTop = ctx.R13;
                uint saved = stackTop;
                // The registers are read back from the frame written on entry. The word at +0x14,
                // stored from R14, becomes the branch target.
                ctx.R3 = Memory.Read32(saved);
                ctx.R4 = Memory.Read32(saved + 0x4u);
                ctx.R5 = Memory.Read32(saved + 0x8u);
                ctx.R6 = Memory.Read32(saved + 0xCu);
                ctx.R7 = Memory.Read32(saved + 0x10u);
                uint branchTarget = Memory.Read32(saved + 0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(saved, 6, false);
                // R13 returns to its value on entry, releasing the 24-byte frame.
                ctx.R13 = stackTop + 0x18u;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1u) != 0u);
                // The usual path returns to the caller, with the comparison ignoring the Thumb
                // bit.
                if ((branchTarget & 0xFFFFFFFEu) != returnAddress) {
                    // A target at the loop head re-enters the loop with stage 4. This skips the
                    // setup, so R4, R6 and R7 keep the values just popped, and the later calls run
                    // again.
                    if ((branchTarget & 0xFFFFFFFEu) == 0x02067C74u) {
                        stage = 4;
                        continue;
                    }
                    // The unsigned subtraction puts targets from 0x02067C46 to 0x02067CCF in
                    // range, while lower targets wrap to large values. Any other target inside
                    // this routine cannot be entered here and raises a JumpError.
                    if ((branchTarget & 0xFFFFFFFEu) - 0x02067C46u < 0x8Au) {
                        throw Recomp.JumpError("FUN_02067C44", 0x02067CB2u, branchTarget);
                    }
                    // A target outside the routine is taken as an indirect jump. TailJump then
                    // gets R14 as it was before that jump, together with returnAddress.
                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, branchTarget);
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address. All
                // other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((branchTarget & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
