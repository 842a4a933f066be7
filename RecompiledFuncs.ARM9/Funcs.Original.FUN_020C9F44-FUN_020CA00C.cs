/*
 * Several Thumb routines read 6-byte records from a table whose base address is the word at
 * 0x021AB494 (0x021AB490 plus 4), locating a record as base plus index times 6, and hand record
 * fields to other routines. One pattern, a halfword at offset 4 plus a caller value times byte 1,
 * feeds FUN_020C98C8 before two further calls, and FUN_020C9FE0 reaches the same table again
 * through FUN_020C9F44. Each routine adds fetch, literal and branch costs to Scheduler.Cycles,
 * services due events on entry, and keeps callee registers in a frame on the emulated stack at
 * R13. On exit the popped or link target is compared with the caller's return address before the
 * Thumb bit is written. A pending resume re-enters a routine just past one of its calls, and an
 * unwinding call that cannot resume there returns at once.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes a record index in R0, loads bytes 0 and 1 of that record into R2 and R3, holds
            /// the record address in R4 during the call and calls FUN_020CA020 with R0 and R1
            /// unchanged; the caller's R4 and the return address come back from a two-word frame.
            /// </summary>
            public static void FUN_020C9F44(RecompContext ctx)
            {
                // The argument is this routine's entry address, 0x020C9F44, written in decimal.
                Recomp.NoteEntry(34381636u);
                // Caller's return address with the Thumb bit cleared; the exit path compares the
                // popped target with it to tell a plain return from a jump elsewhere.
                uint eip = ctx.R14 & ~1u;

                // A resume at 0x020C9F58 skips the prologue and the call and runs only the
                // epilogue, which pops the frame already on the emulated stack.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020C9F58u)) goto L_020C9F58;
                // Ten 2-byte instructions, 0x020C9F44 to 0x020C9F57, are charged under their
                // 32-byte-aligned region start 0x020C9F40.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9F40u, 10, true);
                Recomp.NoteBlock(ctx, 0x020C9F44u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020C9F44u);
                }
                // Pushes R4 at SP-8 and R14 at SP-4, then lowers SP by 8; the saving for two
                // sequential stores is taken back from the cycle count.
                uint ecx = ctx.R13;
                uint edx = ecx - 8u;
                Memory.Write32(edx, ctx.R4);
                Memory.Write32(edx + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(edx, 2, true);
                ctx.R13 = ecx - 8u;
                // The constant 0x021AB490 comes from the literal word at 0x020C9F5C; only the read
                // cost is charged and the value is set directly.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9F5Cu);
                ctx.R2 = 0x021AB490u;
                ctx.R3 = Loads.Word(ctx.R2 + 4u);
                ctx.R2 = 6u;
                // Record offset is index times 6; index 3 gives 18, so the record starts at base +
                // 18.
                uint edx_2 = ctx.R0 * ctx.R2;
                ctx.R2 = edx_2;
                uint ecx_2 = ctx.R3;
                uint ebx = ctx.R2;
                // Full flag update for base plus offset: N and Z from the sum, C when the sum
                // wraps below the base, V when both inputs share a sign the sum lacks.
                uint eax = ecx_2 + ebx;
                ctx.N = (int)eax < 0;
                ctx.Z = eax == 0u;
                ctx.C = eax < ecx_2;
                ctx.V = (int)((ecx_2 ^ eax) & (ebx ^ eax)) < 0;
                ctx.R4 = eax;
                // Byte 0 of the record goes to R2 and byte 1 to R3 as the third and fourth
                // arguments.
                ctx.R2 = Memory.Read8(ctx.R3 + ctx.R2);
                ctx.R3 = Memory.Read8(ctx.R4 + 1u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA020u, true);
                // The link value is the next instruction, 0x020C9F58, with bit 0 set so the callee
                // returns in Thumb state.
                ctx.R14 = 0x020C9F59u;
                Recomp.PushActiveCall(0x020C9F58u);
                Funcs.FUN_020CA020(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the epilogue runs only if the unwind resumes at this call site;
                // otherwise the routine returns at once and SP is not restored.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9F58u)) return;
L_020C9F58:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9F40u, 1, true);
                // Pops R4 and the return address written by the prologue and raises SP by 8.
                uint esi = ctx.R13;
                uint ecx_3 = esi;
                ctx.R4 = Memory.Read32(ecx_3);
                uint edx_4 = Memory.Read32(ecx_3 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ecx_3, 2, false);
                ctx.R13 = esi + 8u;
                // Branch cost depends on the target state, taken from bit 0 of the popped address.
                Scheduler.Cycles += CPUTiming.JumpCycles(edx_4, (edx_4 & 1u) != 0);
                uint edi = edx_4 & ~1u;
                if (edi != eip)
                {
                    // Unsigned subtraction folds both bounds into one test, so targets 0x020C9F46
                    // to 0x020C9F5F, inside this routine, throw; a target of 0x020C9F44 gives
                    // 0xFFFFFFFE and does not.
                    if ((edi - 0x020C9F46u) < 0x1Au)
                    {
                        throw Recomp.JumpError("FUN_020C9F44", 0x020C9F58u, edx_4);
                    }

                    // R14 is captured before IndirectJump runs and is passed with the expected
                    // return address to TailJump.
                    uint ebp = ctx.R14;
                    Recomp.IndirectJump(ctx, edx_4);
                    Recomp.TailJump(ctx, ebp, eip);
                }
                // CPSR bit 5 is the Thumb state bit, and it is set from bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((edx_4 & 1u) << 5), 255);
            }

            /// <summary>
            /// Takes R0, a record index in R1 and a multiplier in R2; calls FUN_020C98C8 with
            /// 0x021AB498, the halfword at offset 4 plus multiplier times byte 1, zero and that
            /// halfword, then FUN_020C9B44 with 0x021AB498, byte 1 and the first argument, then
            /// FUN_020C9EE4 with index and multiplier. R3-R7 and R14 sit in a 24-byte frame.
            /// </summary>
            public static void FUN_020C9F60(RecompContext ctx)
            {
                Recomp.NoteEntry(34381664u);
                uint eip = ctx.R14 & ~1u;

                // Each label follows one of the three calls, and a resume lands just past the
                // matching call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020C9F84u)) goto L_020C9F84;
                    if (Recomp.TakePendingResume(0x020C9F8Eu)) goto L_020C9F8E;
                    if (Recomp.TakePendingResume(0x020C9F96u)) goto L_020C9F96;
                }
                // Eighteen instructions up to the first call are charged: 16 in the region at
                // 0x020C9F60 and 2 in the next region at 0x020C9F80.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9F60u, 16, true)
                               + CPUTiming.FetchCycles(0x020C9F80u, 2, true);
                Recomp.NoteBlock(ctx, 0x020C9F60u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020C9F60u);
                }
                // Pushes R3-R7 and R14 upward from SP-24, so R3 sits at the new SP and R14 at
                // SP+20.
                uint ecx = ctx.R13;
                uint edx = ecx - 24u;
                Memory.Write32(edx, ctx.R3);
                Memory.Write32(edx + 4u, ctx.R4);
                Memory.Write32(edx + 8u, ctx.R5);
                Memory.Write32(edx + 12u, ctx.R6);
                Memory.Write32(edx + 16u, ctx.R7);
                Memory.Write32(edx + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(edx, 6, true);
                ctx.R13 = ecx - 24u;
                // The first argument is kept in R7 until the second call.
                ctx.R7 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9F98u);
                ctx.R0 = 0x021AB490u;
                ctx.R5 = ctx.R1;
                ctx.R1 = Loads.Word(ctx.R0 + 4u);
                ctx.R0 = 6u;
                uint eax = ctx.R5 * ctx.R0;
                ctx.R0 = eax;
                // R6 is the record address; index 2 gives base + 12, and R6 is read again after
                // the first call.
                ctx.R6 = ctx.R1 + ctx.R0;
                ctx.R1 = Memory.Read8(ctx.R6 + 1u);
                ctx.R4 = ctx.R2;
                ctx.R3 = Loads.Halfword(ctx.R6 + 4u);
                ctx.R2 = ctx.R1;
                // With halfword 0x100, byte 1 equal to 8 and multiplier 3, R1 becomes 0x100 + 24 =
                // 0x118.
                uint eax_2 = ctx.R4 * ctx.R2;
                ctx.R2 = eax_2;
                uint esi_2 = ctx.R3;
                uint ecx_2 = ctx.R2;
                uint edx_4 = esi_2 + ecx_2;
                // Only C and V are taken from this addition, because N and Z are set by the move
                // of zero into R2 below.
                ctx.C = edx_4 < esi_2;
                ctx.V = (int)((esi_2 ^ edx_4) & (ecx_2 ^ edx_4)) < 0;
                ctx.R1 = edx_4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9F9Cu);
                // R0 is 0x021AB498, eight past 0x021AB490, charged as a literal read from
                // 0x020C9F9C; the same literal is charged again before the second call.
                ctx.R0 = 0x021AB498u;
                uint eax_3 = 0u;
                ctx.N = (int)eax_3 < 0;
                ctx.Z = eax_3 == 0u;
                ctx.R2 = eax_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98C8u, true);
                ctx.R14 = 0x020C9F85u;
                Recomp.PushActiveCall(0x020C9F84u);
                Funcs.FUN_020C98C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9F84u)) return;
L_020C9F84:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9F80u, 5, true);
                // Byte 1 is reread through R6, which the code relies on still holding the record
                // address after the first call.
                ctx.R1 = Memory.Read8(ctx.R6 + 1u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9F9Cu);
                ctx.R0 = 0x021AB498u;
                uint edi = ctx.R7;
                uint ebp = 0u;
                // Adding zero copies R7 into R2: C and V always come out clear since the sum
                // equals the operand, and N and Z follow the value.
                uint ebx = edi + ebp;
                ctx.N = (int)ebx < 0;
                ctx.Z = ebx == 0u;
                ctx.C = ebx < edi;
                ctx.V = (int)((edi ^ ebx) & (ebp ^ ebx)) < 0;
                ctx.R2 = ebx;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44u, true);
                ctx.R14 = 0x020C9F8Fu;
                Recomp.PushActiveCall(0x020C9F8Eu);
                Funcs.FUN_020C9B44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9F8Eu)) return;
L_020C9F8E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9F80u, 4, true);
                // Index and multiplier, kept in R5 and R4 across the first two calls, become the
                // arguments for FUN_020C9EE4.
                ctx.R0 = ctx.R5;
                uint eax_5 = ctx.R4;
                uint ebp_2 = 0u;
                uint ebx_2 = eax_5 + ebp_2;
                ctx.N = (int)ebx_2 < 0;
                ctx.Z = ebx_2 == 0u;
                ctx.C = ebx_2 < eax_5;
                ctx.V = (int)((eax_5 ^ ebx_2) & (ebp_2 ^ ebx_2)) < 0;
                ctx.R1 = ebx_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4u, true);
                ctx.R14 = 0x020C9F97u;
                Recomp.PushActiveCall(0x020C9F96u);
                Funcs.FUN_020C9EE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9F96u)) return;
L_020C9F96:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9F80u, 1, true);
                // Pops R3-R7 and the return address from the 24-byte frame and raises SP by 24.
                uint esi_3 = ctx.R13;
                uint ecx_4 = esi_3;
                ctx.R3 = Memory.Read32(ecx_4);
                ctx.R4 = Memory.Read32(ecx_4 + 4u);
                ctx.R5 = Memory.Read32(ecx_4 + 8u);
                ctx.R6 = Memory.Read32(ecx_4 + 12u);
                ctx.R7 = Memory.Read32(ecx_4 + 16u);
                uint edx_5 = Memory.Read32(ecx_4 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ecx_4, 6, false);
                ctx.R13 = esi_3 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(edx_5, (edx_5 & 1u) != 0);
                uint edi_2 = edx_5 & ~1u;
                if (edi_2 != eip)
                {
                    // Targets 0x020C9F62 to 0x020C9F9F throw; 0x020C9F62 + 0x3E = 0x020C9FA0, the
                    // start of the next routine.
                    if ((edi_2 - 0x020C9F62u) < 0x3Eu)
                    {
                        throw Recomp.JumpError("FUN_020C9F60", 0x020C9F96u, edx_5);
                    }

                    uint ebp_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, edx_5);
                    Recomp.TailJump(ctx, ebp_3, eip);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((edx_5 & 1u) << 5), 255);
            }

            /// <summary>
            /// Same steps and arguments as FUN_020C9F60 on the same table, but the second and third
            /// calls go to FUN_020C9BEC and FUN_020C9F14.
            /// </summary>
            public static void FUN_020C9FA0(RecompContext ctx)
            {
                Recomp.NoteEntry(34381728u);
                uint eip = ctx.R14 & ~1u;

                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020C9FC4u)) goto L_020C9FC4;
                    if (Recomp.TakePendingResume(0x020C9FCEu)) goto L_020C9FCE;
                    if (Recomp.TakePendingResume(0x020C9FD6u)) goto L_020C9FD6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9FA0u, 16, true)
                               + CPUTiming.FetchCycles(0x020C9FC0u, 2, true);
                Recomp.NoteBlock(ctx, 0x020C9FA0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020C9FA0u);
                }
                uint ecx = ctx.R13;
                uint edx = ecx - 24u;
                Memory.Write32(edx, ctx.R3);
                Memory.Write32(edx + 4u, ctx.R4);
                Memory.Write32(edx + 8u, ctx.R5);
                Memory.Write32(edx + 12u, ctx.R6);
                Memory.Write32(edx + 16u, ctx.R7);
                Memory.Write32(edx + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(edx, 6, true);
                ctx.R13 = ecx - 24u;
                ctx.R7 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9FD8u);
                ctx.R0 = 0x021AB490u;
                ctx.R5 = ctx.R1;
                ctx.R1 = Loads.Word(ctx.R0 + 4u);
                ctx.R0 = 6u;
                uint eax = ctx.R5 * ctx.R0;
                ctx.R0 = eax;
                // R6 keeps the record address across the first call for the reread of byte 1.
                ctx.R6 = ctx.R1 + ctx.R0;
                ctx.R1 = Memory.Read8(ctx.R6 + 1u);
                ctx.R4 = ctx.R2;
                ctx.R3 = Loads.Halfword(ctx.R6 + 4u);
                ctx.R2 = ctx.R1;
                uint eax_2 = ctx.R4 * ctx.R2;
                ctx.R2 = eax_2;
                uint esi_2 = ctx.R3;
                uint ecx_2 = ctx.R2;
                // As in FUN_020C9F60, only C and V come from this addition; N and Z come from the
                // zero moved into R2 below.
                uint edx_4 = esi_2 + ecx_2;
                ctx.C = edx_4 < esi_2;
                ctx.V = (int)((esi_2 ^ edx_4) & (ecx_2 ^ edx_4)) < 0;
                ctx.R1 = edx_4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9FDCu);
                ctx.R0 = 0x021AB498u;
                uint eax_3 = 0u;
                ctx.N = (int)eax_3 < 0;
                ctx.Z = eax_3 == 0u;
                ctx.R2 = eax_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98C8u, true);
                ctx.R14 = 0x020C9FC5u;
                Recomp.PushActiveCall(0x020C9FC4u);
                Funcs.FUN_020C98C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9FC4u)) return;
L_020C9FC4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9FC0u, 5, true);
                ctx.R1 = Memory.Read8(ctx.R6 + 1u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9FDCu);
                ctx.R0 = 0x021AB498u;
                uint edi = ctx.R7;
                uint ebp = 0u;
                uint ebx = edi + ebp;
                ctx.N = (int)ebx < 0;
                ctx.Z = ebx == 0u;
                ctx.C = ebx < edi;
                ctx.V = (int)((edi ^ ebx) & (ebp ^ ebx)) < 0;
                ctx.R2 = ebx;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9BECu, true);
                ctx.R14 = 0x020C9FCFu;
                Recomp.PushActiveCall(0x020C9FCEu);
                Funcs.FUN_020C9BEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9FCEu)) return;
L_020C9FCE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9FC0u, 4, true);
                // R0 gets the index and R1 the multiplier for FUN_020C9F14, copied with C and V
                // clear.
                ctx.R0 = ctx.R5;
                uint eax_5 = ctx.R4;
                uint ebp_2 = 0u;
                uint ebx_2 = eax_5 + ebp_2;
                ctx.N = (int)ebx_2 < 0;
                ctx.Z = ebx_2 == 0u;
                ctx.C = ebx_2 < eax_5;
                ctx.V = (int)((eax_5 ^ ebx_2) & (ebp_2 ^ ebx_2)) < 0;
                ctx.R1 = ebx_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F14u, true);
                ctx.R14 = 0x020C9FD7u;
                Recomp.PushActiveCall(0x020C9FD6u);
                Funcs.FUN_020C9F14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9FD6u)) return;
L_020C9FD6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9FC0u, 1, true);
                uint esi_3 = ctx.R13;
                uint ecx_4 = esi_3;
                ctx.R3 = Memory.Read32(ecx_4);
                ctx.R4 = Memory.Read32(ecx_4 + 4u);
                ctx.R5 = Memory.Read32(ecx_4 + 8u);
                ctx.R6 = Memory.Read32(ecx_4 + 12u);
                ctx.R7 = Memory.Read32(ecx_4 + 16u);
                uint edx_5 = Memory.Read32(ecx_4 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ecx_4, 6, false);
                ctx.R13 = esi_3 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(edx_5, (edx_5 & 1u) != 0);
                uint edi_2 = edx_5 & ~1u;
                if (edi_2 != eip)
                {
                    // The in-routine range ends at 0x020C9FA2 + 0x3E = 0x020C9FE0, where
                    // FUN_020C9FE0 starts.
                    if ((edi_2 - 0x020C9FA2u) < 0x3Eu)
                    {
                        throw Recomp.JumpError("FUN_020C9FA0", 0x020C9FD6u, edx_5);
                    }

                    uint ebp_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, edx_5);
                    Recomp.TailJump(ctx, ebp_3, eip);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((edx_5 & 1u) << 5), 255);
            }

            /// <summary>
            /// Takes R0, a record index in R1 and a value in R2; calls FUN_020CA060 with R0
            /// unchanged, the index, the value and byte 0 of the record in R3 plus byte 1 at the
            /// stack top, then FUN_020C9F44 with index and value, which reads the same record
            /// again.
            /// </summary>
            public static void FUN_020C9FE0(RecompContext ctx)
            {
                Recomp.NoteEntry(34381792u);
                uint eip = ctx.R14 & ~1u;

                // Labels follow the two calls; a resume lands just past the matching one.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020C9FFCu)) goto L_020C9FFC;
                    if (Recomp.TakePendingResume(0x020CA004u)) goto L_020CA004;
                }
                // Fourteen instructions, 0x020C9FE0 to 0x020C9FFB, all in one 32-byte region.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9FE0u, 14, true);
                Recomp.NoteBlock(ctx, 0x020C9FE0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020C9FE0u);
                }
                uint ecx = ctx.R13;
                uint edx = ecx - 24u;
                Memory.Write32(edx, ctx.R3);
                Memory.Write32(edx + 4u, ctx.R4);
                Memory.Write32(edx + 8u, ctx.R5);
                Memory.Write32(edx + 12u, ctx.R6);
                Memory.Write32(edx + 16u, ctx.R7);
                Memory.Write32(edx + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(edx, 6, true);
                ctx.R13 = ecx - 24u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA008u);
                ctx.R3 = 0x021AB490u;
                // The index stays in R4 for the second call, R6 holds the table base and R5 the
                // offset index times 6.
                ctx.R4 = ctx.R1;
                ctx.R6 = Loads.Word(ctx.R3 + 4u);
                ctx.R3 = 6u;
                uint ebp = ctx.R4;
                uint eax = ctx.R3 * ebp;
                ctx.R5 = eax;
                uint esi = ctx.R6 + ctx.R5;
                ctx.R3 = Memory.Read8(esi + 1u);
                uint ecx_2 = ctx.R2;
                uint edx_4 = 0u;
                // Adding zero copies R2 into R7 with C and V clear; R7 carries the value to the
                // second call.
                uint ebx = ecx_2 + edx_4;
                ctx.N = (int)ebx < 0;
                ctx.Z = ebx == 0u;
                ctx.C = ebx < ecx_2;
                ctx.V = (int)((ecx_2 ^ ebx) & (edx_4 ^ ebx)) < 0;
                ctx.R7 = ebx;
                // Byte 1 goes to the word at SP, the slot of the saved R3; unless the callee
                // changes it, the final pop loads this byte into R3 instead of the entry value.
                Memory.Write32(ctx.R13, ctx.R3);
                // R3 is byte 0 of the record.
                ctx.R3 = Memory.Read8(ctx.R6 + ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA060u, true);
                ctx.R14 = 0x020C9FFDu;
                Recomp.PushActiveCall(0x020C9FFCu);
                Funcs.FUN_020CA060(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9FFCu)) return;
L_020C9FFC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9FE0u, 2, true)
                               + CPUTiming.FetchCycles(0x020CA000u, 2, true);
                // FUN_020C9F44 scales the index by 6 itself, so the raw index is passed in R0.
                ctx.R0 = ctx.R4;
                uint esi_4 = ctx.R7;
                uint edx_6 = 0u;
                uint ebx_2 = esi_4 + edx_6;
                ctx.N = (int)ebx_2 < 0;
                ctx.Z = ebx_2 == 0u;
                ctx.C = ebx_2 < esi_4;
                ctx.V = (int)((esi_4 ^ ebx_2) & (edx_6 ^ ebx_2)) < 0;
                ctx.R1 = ebx_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F44u, true);
                ctx.R14 = 0x020CA005u;
                Recomp.PushActiveCall(0x020CA004u);
                Funcs.FUN_020C9F44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA004u)) return;
L_020CA004:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CA000u, 1, true);
                uint esi_5 = ctx.R13;
                uint ecx_5 = esi_5;
                ctx.R3 = Memory.Read32(ecx_5);
                ctx.R4 = Memory.Read32(ecx_5 + 4u);
                ctx.R5 = Memory.Read32(ecx_5 + 8u);
                ctx.R6 = Memory.Read32(ecx_5 + 12u);
                ctx.R7 = Memory.Read32(ecx_5 + 16u);
                uint edx_8 = Memory.Read32(ecx_5 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ecx_5, 6, false);
                ctx.R13 = esi_5 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(edx_8, (edx_8 & 1u) != 0);
                uint edi = edx_8 & ~1u;
                if (edi != eip)
                {
                    // Targets 0x020C9FE2 to 0x020CA00B throw; 0x020C9FE2 + 0x2A = 0x020CA00C, the
                    // next routine's start.
                    if ((edi - 0x020C9FE2u) < 0x2Au)
                    {
                        throw Recomp.JumpError("FUN_020C9FE0", 0x020CA004u, edx_8);
                    }

                    uint ebp_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, edx_8);
                    Recomp.TailJump(ctx, ebp_2, eip);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((edx_8 & 1u) << 5), 255);
            }

            /// <summary>
            /// Leaf routine: returns in R0 the halfword at offset 2 of the record whose index is
            /// passed in R0, with no stack use and a return through R14.
            /// </summary>
            public static void FUN_020CA00C(RecompContext ctx)
            {
                Recomp.NoteEntry(34381836u);
                uint eip = ctx.R14 & ~1u;

                // Seven instructions, 0x020CA00C to 0x020CA019, are charged under region
                // 0x020CA000.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA000u, 7, true);
                Recomp.NoteBlock(ctx, 0x020CA00Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020CA00Cu);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA01Cu);
                ctx.R1 = 0x021AB490u;
                ctx.R2 = Loads.Word(ctx.R1 + 4u);
                ctx.R1 = 6u;
                // Index 5 gives offset 30, so the halfword comes from base + 32.
                uint eax = ctx.R0 * ctx.R1;
                ctx.R1 = eax;
                uint ecx = ctx.R2;
                uint edx = ctx.R1;
                uint ebx = ecx + edx;
                ctx.N = (int)ebx < 0;
                ctx.Z = ebx == 0u;
                ctx.C = ebx < ecx;
                ctx.V = (int)((ecx ^ ebx) & (edx ^ ebx)) < 0;
                ctx.R0 = ebx;
                ctx.R0 = Loads.Halfword(ctx.R0 + 2u);
                // The return goes straight through R14, so its bit 0 sets both the branch cost and
                // the Thumb bit written below.
                uint esi = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(esi, (esi & 1u) != 0);
                uint edi = esi & ~1u;
                if (edi != eip)
                {
                    // Targets 0x020CA00E to 0x020CA01F throw, ending at 0x020CA020 where
                    // FUN_020CA020 starts; the error names 0x020CA018 as the site.
                    if ((edi - 0x020CA00Eu) < 0x12u)
                    {
                        throw Recomp.JumpError("FUN_020CA00C", 0x020CA018u, esi);
                    }

                    uint ebp = ctx.R14;
                    Recomp.IndirectJump(ctx, esi);
                    Recomp.TailJump(ctx, ebp, eip);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
