/*
 * Runs three ARM Thumb routines against a shared register context (ctx), emulated memory and a
 * cycle counter, with a scheduler check at the start of most blocks. The first two take an object
 * pointer in R0 and read a header pointer at object+40. They use the counts at header+80 and
 * header+88 to walk two arrays of 8-byte entries, at object+44 and object+48, and call a helper on
 * each entry. The second then calls through a pointer found from the object's first word, and
 * passes a size built from both counts to a final helper. The third stores a fixed word into its
 * object, calls one helper only when bit 31 of object+4 is clear, then calls three more. Each
 * routine can be entered part way through through pending-resume labels. Each one ends by
 * comparing the popped return address with the entry link register.
 */
using System;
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
            /// Calls FUN_020AA84C once for each 8-byte entry of the array whose base is at
            /// object+44, with the count read from header+80. It then does the same for the array
            /// at object+48 with the count from header+88. R4, R5 and R6 live across both loops as
            /// header pointer, index and object pointer, and the prologue saves them on the
            /// emulated stack.
            /// </summary>
            public static void FUN_020AA8C0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020AA8C0U);
                // Caller's return address with the Thumb bit cleared; the epilogue compares the
                // popped address against it to tell a plain return from a jump elsewhere.
                uint retAddr_7 = ctx.R14 & 0xFFFFFFFEU;
                // On a resume, control enters the first label that TakePendingResume accepts and
                // skips the prologue, so the stack frame and R4–R6 must already hold the values
                // saved at that point.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020AA8CAU))
                    {
                        goto L_020AA8CA;
                    }
                    if (Recomp.TakePendingResume(0x020AA8D4U))
                    {
                        goto L_020AA8D4;
                    }
                    if (Recomp.TakePendingResume(0x020AA8D6U))
                    {
                        goto L_020AA8D6;
                    }
                    if (Recomp.TakePendingResume(0x020AA8E0U))
                    {
                        goto L_020AA8E0;
                    }
                    if (Recomp.TakePendingResume(0x020AA8EAU))
                    {
                        goto L_020AA8EA;
                    }
                    if (Recomp.TakePendingResume(0x020AA8ECU))
                    {
                        goto L_020AA8EC;
                    }
                }
                // Charges the fetch cost of the five entry instructions before running them, then
                // lets the scheduler run due events once the cycle total reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA8C0U, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x020AA8C0U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020AA8C0U);
                }
                // Pushes R4, R5, R6 and LR from lowest to highest address, 16 bytes in all; the
                // epilogue reads the same offsets back, so the two layouts must stay in step.
                uint base_sp = ctx.R13;
                uint val_sp = base_sp - 16U;
                Memory.Write32(val_sp, ctx.R4);
                Memory.Write32(val_sp + 4U, ctx.R5);
                Memory.Write32(val_sp + 8U, ctx.R6);
                Memory.Write32(val_sp + 12U, ctx.R14);
                // Multi-word stack transfers cost less than separate word accesses, so the
                // sequential saving is deducted after the writes.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(val_sp, 4, true);
                ctx.R13 = base_sp - 16U;
                // R6 keeps the object pointer and R4 the header pointer for the whole routine. R5
                // starts at zero, and control jumps straight to the loop test, so a count of zero
                // or less makes no calls.
                ctx.R6 = ctx.R0;
                ctx.R4 = Loads.Word(ctx.R6 + 40U);
                ctx.R5 = 0U;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA8D6U, thumb: true);
                goto L_020AA8D6;
            L_020AA8CA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA8C0U, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x020AA8CAU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020AA8CAU);
                }
                // Entry address = array base + index*8; for example, index 3 with base 0x1000
                // gives 0x1018. The flags follow Thumb ADD rules, but only R0 is used afterwards.
                ctx.R1 = Loads.Word(ctx.R6 + 44U);
                ctx.R0 = ctx.R5 << 3;
                uint arg1_800_1148 = ctx.R1;
                uint arg2_800_1148 = ctx.R0;
                uint res_800_1148 = arg1_800_1148 + arg2_800_1148;
                ctx.N = (int)res_800_1148 < 0;
                ctx.Z = res_800_1148 == 0;
                ctx.C = res_800_1148 < arg1_800_1148;
                ctx.V = (int)((arg1_800_1148 ^ res_800_1148) & (arg2_800_1148 ^ res_800_1148)) < 0;
                ctx.R0 = res_800_1148;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA84CU, thumb: true);
                // LR is set to the resume address with bit 0 set so the callee returns in Thumb
                // state. PushActiveCall records the call site so an unwind can resume at
                // 0x020AA8D4.
                ctx.R14 = 0x020AA8D5U;
                Recomp.PushActiveCall(0x020AA8D4U);
                Funcs.FUN_020AA84C(ctx);
                Recomp.PopActiveCall();
                // While an unwind is in progress that does not resume here, the routine returns at
                // once and leaves its stack frame and R4–R6 as they are.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA8D4U))
                {
                    return;
                }
            L_020AA8D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA8C0U, 1, thumb: true);
                ctx.R5 += 1U;
            // First loop test. N != V after R5 - count is a signed "less than", and the count is
            // read again on every pass, so a callee that changes it changes the number of passes.
            // With a count of 2, indices 0 and 1 are visited, then R5 = 2 falls through.
            L_020AA8D6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA8C0U, 3, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4 + 80U);
                uint arg1_800_1150 = ctx.R5;
                uint arg2_800_1150 = ctx.R0;
                uint res_800_1150 = arg1_800_1150 - arg2_800_1150;
                ctx.N = (int)res_800_1150 < 0;
                ctx.V = (int)((arg1_800_1150 ^ arg2_800_1150) & (arg1_800_1150 ^ res_800_1150)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA8CAU, thumb: true);
                    goto L_020AA8CA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA8C0U, 2, thumb: true);
                // Resets the index before the second loop; it keeps the same header pointer in R4.
                ctx.R5 = 0U;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA8ECU, thumb: true);
                goto L_020AA8EC;
            L_020AA8E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA8E0U, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x020AA8E0U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020AA8E0U);
                }
                // Second array: the base comes from object+48 and the entry size is again 8 bytes,
                // so index 2 lands at base+16.
                ctx.R1 = Loads.Word(ctx.R6 + 48U);
                ctx.R0 = ctx.R5 << 3;
                uint arg1_800_1153 = ctx.R1;
                uint arg2_800_1153 = ctx.R0;
                uint res_800_1153 = arg1_800_1153 + arg2_800_1153;
                ctx.N = (int)res_800_1153 < 0;
                ctx.Z = res_800_1153 == 0;
                ctx.C = res_800_1153 < arg1_800_1153;
                ctx.V = (int)((arg1_800_1153 ^ res_800_1153) & (arg2_800_1153 ^ res_800_1153)) < 0;
                ctx.R0 = res_800_1153;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA84CU, thumb: true);
                ctx.R14 = 0x020AA8EBU;
                Recomp.PushActiveCall(0x020AA8EAU);
                Funcs.FUN_020AA84C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA8EAU))
                {
                    return;
                }
            L_020AA8EA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA8E0U, 1, thumb: true);
                ctx.R5 += 1U;
            L_020AA8EC:
                uint retAddr_1157;
                // The loop body normally runs once and leaves through a break. The loop exists so
                // the switch below can break out to the shared CPSR update; the gotos leave it to
                // continue at internal labels.
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA8E0U, 3, thumb: true);
                    ctx.R0 = Loads.Word(ctx.R4 + 88U);
                    uint arg1_800_1155 = ctx.R5;
                    uint arg2_800_1155 = ctx.R0;
                    uint res_800_1155 = arg1_800_1155 - arg2_800_1155;
                    ctx.N = (int)res_800_1155 < 0;
                    ctx.Z = res_800_1155 == 0;
                    // Carry is set here as "no borrow" (R5 >= count unsigned), unlike the ADD
                    // blocks, where carry means unsigned overflow.
                    ctx.C = arg1_800_1155 >= arg2_800_1155;
                    ctx.V = (int)((arg1_800_1155 ^ arg2_800_1155) & (arg1_800_1155 ^ res_800_1155)) < 0;
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA8E0U, thumb: true);
                        goto L_020AA8E0;
                    }
                    // The extra cycle plus one fetch charge the pop that returns.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020AA8E0U, 1, thumb: true);
                    // Pop: restores R4–R6 and the return address from the offsets the prologue
                    // used, then raises SP by 16 to free the frame.
                    uint base_sp_1157 = ctx.R13;
                    uint ptr_sp_1157 = base_sp_1157;
                    ctx.R4 = Memory.Read32(ptr_sp_1157);
                    ctx.R5 = Memory.Read32(ptr_sp_1157 + 4U);
                    ctx.R6 = Memory.Read32(ptr_sp_1157 + 8U);
                    retAddr_1157 = Memory.Read32(ptr_sp_1157 + 12U);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_sp_1157, 4, false);
                    ctx.R13 = base_sp_1157 + 16U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(retAddr_1157, thumb: (retAddr_1157 & 1U) != 0U);
                    // A popped address that matches the entry LR (bit 0 ignored) is a normal
                    // return to the caller.
                    if ((retAddr_1157 & ~1U) == retAddr_7) break;
                    // A popped address that is one of this routine's own loop labels continues at
                    // that label instead of returning.
                    switch (retAddr_1157 & ~1U)
                    {
                        case 0x020AA8CAU:
                            goto L_020AA8CA;
                        case 0x020AA8D6U:
                            goto L_020AA8D6;
                        case 0x020AA8E0U:
                            goto L_020AA8E0;
                        case 0x020AA8ECU:
                            goto L_020AA8EC;
                        default:
                            {
                                // A popped address inside a fixed 50-byte window that matches no
                                // label raises a jump error. Any other address runs through
                                // IndirectJump, and then TailJump is given the saved LR and the
                                // entry return address.
                                if ((retAddr_1157 & ~1U) - 34252994U < 50U) throw Recomp.JumpError("FUN_020AA8C0", 0x020AA8F2U, retAddr_1157);
                                uint lr = ctx.R14; Recomp.IndirectJump(ctx, retAddr_1157); Recomp.TailJump(ctx, lr, retAddr_7);
                                break;
                            }
                    }
                    break;
                }
                // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address, keeping all
                // other bits.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((retAddr_1157 & 1U) << 5), 255);
            }

            /// <summary>
            /// Runs the same two loops as FUN_020AA8C0 but calls FUN_020A414C on each entry. It
            /// then calls the function found by loading twice from the object's first word. Last it
            /// calls FUN_020A8C00 with the object and R7 + (count at header+88)*8, where R7 =
            /// (count at header+80)*8 + 52.
            /// </summary>
            public static void FUN_020AA8F4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020AA8F4U);
                uint retAddr_14 = ctx.R14 & 0xFFFFFFFEU;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020AA90AU))
                    {
                        goto L_020AA90A;
                    }
                    if (Recomp.TakePendingResume(0x020AA914U))
                    {
                        goto L_020AA914;
                    }
                    if (Recomp.TakePendingResume(0x020AA916U))
                    {
                        goto L_020AA916;
                    }
                    if (Recomp.TakePendingResume(0x020AA920U))
                    {
                        goto L_020AA920;
                    }
                    if (Recomp.TakePendingResume(0x020AA92AU))
                    {
                        goto L_020AA92A;
                    }
                    if (Recomp.TakePendingResume(0x020AA92CU))
                    {
                        goto L_020AA92C;
                    }
                    if (Recomp.TakePendingResume(0x020AA93AU))
                    {
                        goto L_020AA93A;
                    }
                    if (Recomp.TakePendingResume(0x020AA944U))
                    {
                        goto L_020AA944;
                    }
                }
                // Two fetch charges because the entry block spans two fetch groups.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA8E0U, 6, thumb: true)
                                 + CPUTiming.FetchCycles(0x020AA900U, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x020AA8F4U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020AA8F4U);
                }
                uint base_sp = ctx.R13;
                uint val_sp = base_sp - 24U;
                Memory.Write32(val_sp, ctx.R3);
                Memory.Write32(val_sp + 4U, ctx.R4);
                Memory.Write32(val_sp + 8U, ctx.R5);
                Memory.Write32(val_sp + 12U, ctx.R6);
                Memory.Write32(val_sp + 16U, ctx.R7);
                Memory.Write32(val_sp + 20U, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(val_sp, 6, true);
                ctx.R13 = base_sp - 24U;
                ctx.R6 = ctx.R0;
                ctx.R4 = Loads.Word(ctx.R6 + 40U);
                ctx.R5 = 0U;
                // Size setup, worked through: with header+80 = 3 and header+88 = 2, R7 = 3*8 + 52
                // = 76 and the stack slot holds 2*8 = 16. These counts are read once here, while
                // the loops read them again on every pass.
                ctx.R0 = Loads.Word(ctx.R4 + 80U);
                ctx.R7 = ctx.R0 << 3;
                ctx.R0 = Loads.Word(ctx.R4 + 88U);
                ctx.R7 += 52U;
                ctx.R0 <<= 3;
                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA916U, thumb: true);
                goto L_020AA916;
            L_020AA90A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA900U, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x020AA90AU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020AA90AU);
                }
                // Entry address for the first loop = base at object+44 + index*8, passed to
                // FUN_020A414C in R0.
                ctx.R1 = Loads.Word(ctx.R6 + 44U);
                ctx.R0 = ctx.R5 << 3;
                uint arg1_800_1172 = ctx.R1;
                uint arg2_800_1172 = ctx.R0;
                uint res_800_1172 = arg1_800_1172 + arg2_800_1172;
                ctx.N = (int)res_800_1172 < 0;
                ctx.Z = res_800_1172 == 0;
                ctx.C = res_800_1172 < arg1_800_1172;
                ctx.V = (int)((arg1_800_1172 ^ res_800_1172) & (arg2_800_1172 ^ res_800_1172)) < 0;
                ctx.R0 = res_800_1172;
                // Same call pattern as the other loop: LR is set to the Thumb resume address and
                // the site 0x020AA914 is recorded for unwinding.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414CU, thumb: true);
                ctx.R14 = 0x020AA915U;
                Recomp.PushActiveCall(0x020AA914U);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA914U))
                {
                    return;
                }
            L_020AA914:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA900U, 1, thumb: true);
                ctx.R5 += 1U;
            // Signed test of index against the count at header+80, so a count of zero or less
            // skips the first array.
            L_020AA916:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA900U, 3, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4 + 80U);
                uint arg1_800_1174 = ctx.R5;
                uint arg2_800_1174 = ctx.R0;
                uint res_800_1174 = arg1_800_1174 - arg2_800_1174;
                ctx.N = (int)res_800_1174 < 0;
                ctx.V = (int)((arg1_800_1174 ^ arg2_800_1174) & (arg1_800_1174 ^ res_800_1174)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA90AU, thumb: true);
                    goto L_020AA90A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA900U, 2, thumb: true);
                ctx.R5 = 0U;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA92CU, thumb: true);
                goto L_020AA92C;
            L_020AA920:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA920U, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x020AA920U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020AA920U);
                }
                // Second loop: the base is at object+48 and the count at header+88.
                ctx.R1 = Loads.Word(ctx.R6 + 48U);
                ctx.R0 = ctx.R5 << 3;
                uint arg1_800_1177 = ctx.R1;
                uint arg2_800_1177 = ctx.R0;
                uint res_800_1177 = arg1_800_1177 + arg2_800_1177;
                ctx.N = (int)res_800_1177 < 0;
                ctx.Z = res_800_1177 == 0;
                ctx.C = res_800_1177 < arg1_800_1177;
                ctx.V = (int)((arg1_800_1177 ^ res_800_1177) & (arg2_800_1177 ^ res_800_1177)) < 0;
                ctx.R0 = res_800_1177;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414CU, thumb: true);
                ctx.R14 = 0x020AA92BU;
                Recomp.PushActiveCall(0x020AA92AU);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA92AU))
                {
                    return;
                }
            L_020AA92A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA920U, 1, thumb: true);
                ctx.R5 += 1U;
            L_020AA92C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA920U, 3, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4 + 88U);
                uint arg1_800_1179 = ctx.R5;
                uint arg2_800_1179 = ctx.R0;
                uint res_800_1179 = arg1_800_1179 - arg2_800_1179;
                ctx.N = (int)res_800_1179 < 0;
                ctx.V = (int)((arg1_800_1179 ^ arg2_800_1179) & (arg1_800_1179 ^ res_800_1179)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA920U, thumb: true);
                    goto L_020AA920;
                }
                // After both loops R0 = object (an ADD of zero that also sets the flags). R1 = the
                // word at the object's start, then the word that it points to; this is the call
                // target.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA920U, 4, thumb: true);
                uint arg1_800_1180 = ctx.R6;
                uint arg2_800_1180 = 0U;
                uint res_800_1180 = arg1_800_1180 + arg2_800_1180;
                ctx.N = (int)res_800_1180 < 0;
                ctx.Z = res_800_1180 == 0;
                ctx.C = res_800_1180 < arg1_800_1180;
                ctx.V = (int)((arg1_800_1180 ^ res_800_1180) & (arg2_800_1180 ^ res_800_1180)) < 0;
                ctx.R0 = res_800_1180;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                uint target_1180 = ctx.R1;
                ctx.R14 = 0x020AA93BU;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_1180, thumb: (target_1180 & 1U) != 0U);
                ctx.R14 = 0x020AA93BU;
                // The indirect call goes through LookupFunc by target address, and no active call
                // is pushed here, unlike the direct calls. An unwind still resumes at 0x020AA93A
                // when TryResumeAt accepts it.
                Recomp.LookupFunc(target_1180)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA93AU))
                {
                    return;
                }
            L_020AA93A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA920U, 3, thumb: true)
                                 + CPUTiming.FetchCycles(0x020AA940U, 2, thumb: true);
                // R1 = R7 + stack slot; with the example above, 76 + 16 = 92. R0 is the object
                // again for the call to FUN_020A8C00.
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.R0 = ctx.R6;
                uint arg1_800_1183 = ctx.R7;
                uint arg2_800_1183 = ctx.R1;
                uint res_800_1183 = arg1_800_1183 + arg2_800_1183;
                ctx.N = (int)res_800_1183 < 0;
                ctx.Z = res_800_1183 == 0;
                ctx.C = res_800_1183 < arg1_800_1183;
                ctx.V = (int)((arg1_800_1183 ^ res_800_1183) & (arg2_800_1183 ^ res_800_1183)) < 0;
                ctx.R1 = res_800_1183;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00U, thumb: true);
                ctx.R14 = 0x020AA945U;
                Recomp.PushActiveCall(0x020AA944U);
                Funcs.FUN_020A8C00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA944U))
                {
                    return;
                }
            L_020AA944:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020AA940U, 1, thumb: true);
                // Pop: R3 receives the byte-count local, R4–R7 get their saved values back, and
                // the return address is read from offset 20 before SP rises by 24.
                uint base_sp_1190 = ctx.R13;
                uint ptr_sp_1190 = base_sp_1190;
                ctx.R3 = Memory.Read32(ptr_sp_1190);
                ctx.R4 = Memory.Read32(ptr_sp_1190 + 4U);
                ctx.R5 = Memory.Read32(ptr_sp_1190 + 8U);
                ctx.R6 = Memory.Read32(ptr_sp_1190 + 12U);
                ctx.R7 = Memory.Read32(ptr_sp_1190 + 16U);
                uint retAddr_1190 = Memory.Read32(ptr_sp_1190 + 20U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_sp_1190, 6, false);
                ctx.R13 = base_sp_1190 + 24U;
                Scheduler.Cycles += CPUTiming.JumpCycles(retAddr_1190, thumb: (retAddr_1190 & 1U) != 0U);
                // Same return dispatch as FUN_020AA8C0; the indirect-call resume label 0x020AA93A
                // is also a valid continuation.
                if ((retAddr_1190 & ~1U) != retAddr_14)
                {
                    switch (retAddr_1190 & ~1U)
                    {
                        case 0x020AA90AU:
                            goto L_020AA90A;
                        case 0x020AA916U:
                            goto L_020AA916;
                        case 0x020AA920U:
                            goto L_020AA920;
                        case 0x020AA92CU:
                            goto L_020AA92C;
                        case 0x020AA93AU:
                            goto L_020AA93A;
                        default:
                            {
                                // Popped addresses in a fixed 80-byte window that are not labels
                                // raise a jump error; all others go through IndirectJump and
                                // TailJump.
                                if ((retAddr_1190 & ~1U) - 34253046U < 80U) throw Recomp.JumpError("FUN_020AA8F4", 0x020AA944U, retAddr_1190);
                                uint lr = ctx.R14; Recomp.IndirectJump(ctx, retAddr_1190); Recomp.TailJump(ctx, lr, retAddr_14);
                                break;
                            }
                    }
                }
                // Copies bit 0 of the popped address into the Thumb bit, as in FUN_020AA8C0.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((retAddr_1190 & 1U) << 5), 255);
            }

            /// <summary>
            /// Takes an object in R0 and stores a fixed word at object+0. When bit 31 of object+4
            /// is clear it calls FUN_020ABB38; it then calls FUN_020A4648 on object+24, then
            /// FUN_020A8E5C and FUN_0205799C on the object. It returns with the object in R0.
            /// </summary>
            public static void FUN_020AA948(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020AA948U);
                uint retAddr_16 = ctx.R14 & 0xFFFFFFFEU;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020AA964U))
                    {
                        goto L_020AA964;
                    }
                    if (Recomp.TakePendingResume(0x020AA96CU))
                    {
                        goto L_020AA96C;
                    }
                    if (Recomp.TakePendingResume(0x020AA972U))
                    {
                        goto L_020AA972;
                    }
                    if (Recomp.TakePendingResume(0x020AA978U))
                    {
                        goto L_020AA978;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA940U, 9, thumb: true);
                Recomp.NoteBlock(ctx, 0x020AA948U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020AA948U);
                }
                // Saves R4 and LR (8 bytes); R4 holds the object pointer across all four calls.
                uint base_sp = ctx.R13;
                uint val_sp = base_sp - 8U;
                Memory.Write32(val_sp, ctx.R4);
                Memory.Write32(val_sp + 4U, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(val_sp, 2, true);
                ctx.R13 = base_sp - 8U;
                ctx.R4 = ctx.R0;
                // The fixed word comes from a literal load, so its word-read cost is charged
                // separately.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AA97CU);
                ctx.R0 = 34643524U;
                ctx.R1 = Loads.Word(ctx.R4 + 4U);
                Memory.Write32(ctx.R4, ctx.R0);
                // 2 << 30 builds the mask 0x80000000. If bit 31 of object+4 is set, Z is clear and
                // the FUN_020ABB38 call is skipped.
                ctx.R0 = 2U; ctx.R0 <<= 30; uint bits_11F2C = ctx.R0 & ctx.R1;
                ctx.Z = bits_11F2C == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA964U, thumb: true);
                    goto L_020AA964;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA940U, 3, thumb: true)
                                 + CPUTiming.FetchCycles(0x020AA960U, 2, thumb: true);
                // Arguments for FUN_020ABB38: R0 = (word at object+20) + 68, and R1 = the object.
                ctx.R0 = Loads.Word(ctx.R4 + 20U);
                ctx.R1 = ctx.R4;
                uint arg1_11F30 = ctx.R0;
                uint arg2_11F30 = 68U;
                uint res_11F30 = arg1_11F30 + arg2_11F30;
                ctx.N = (int)res_11F30 < 0;
                ctx.Z = res_11F30 == 0;
                ctx.C = res_11F30 < arg1_11F30;
                ctx.V = (int)((arg1_11F30 ^ res_11F30) & (arg2_11F30 ^ res_11F30)) < 0;
                ctx.R0 = res_11F30;
                Scheduler.Cycles += CPUTiming.JumpCycles(34257720U, thumb: true);
                ctx.R14 = 0x020AA965U;
                Recomp.PushActiveCall(0x020AA964U);
                Funcs.FUN_020ABB38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA964U))
                {
                    return;
                }
            L_020AA964:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA960U, 4, thumb: true);
                // R0 = object + 24 for FUN_020A4648; the same point is reached whichever way the
                // bit test went.
                ctx.R0 = ctx.R4;
                uint arg1_11F38 = ctx.R0;
                uint arg2_11F38 = 24U;
                uint res_11F38 = arg1_11F38 + arg2_11F38;
                ctx.N = (int)res_11F38 < 0;
                ctx.Z = res_11F38 == 0;
                ctx.C = res_11F38 < arg1_11F38;
                ctx.V = (int)((arg1_11F38 ^ res_11F38) & (arg2_11F38 ^ res_11F38)) < 0;
                ctx.R0 = res_11F38;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227784U, thumb: true);
                ctx.R14 = 0x020AA96DU;
                Recomp.PushActiveCall(0x020AA96CU);
                Funcs.FUN_020A4648(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA96CU))
                {
                    return;
                }
            L_020AA96C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA960U, 3, thumb: true);
                // An ADD of zero works as a flag-setting move, putting the object into R0 for
                // FUN_020A8E5C.
                uint arg1_11F3A = ctx.R4;
                uint arg2_11F3A = 0U;
                uint res_11F3A = arg1_11F3A + arg2_11F3A;
                ctx.N = (int)res_11F3A < 0;
                ctx.Z = res_11F3A == 0;
                ctx.C = res_11F3A < arg1_11F3A;
                ctx.V = (int)((arg1_11F3A ^ res_11F3A) & (arg2_11F3A ^ res_11F3A)) < 0;
                ctx.R0 = res_11F3A;
                Scheduler.Cycles += CPUTiming.JumpCycles(34246236U, thumb: true);
                ctx.R14 = 0x020AA973U;
                Recomp.PushActiveCall(0x020AA972U);
                Funcs.FUN_020A8E5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA972U))
                {
                    return;
                }
            L_020AA972:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA960U, 3, thumb: true);
                // The object is reloaded from R4 because the previous callee may have changed R0.
                uint arg1_11F40 = ctx.R4;
                uint arg2_11F40 = 0U;
                uint res_11F40 = arg1_11F40 + arg2_11F40;
                ctx.N = (int)res_11F40 < 0;
                ctx.Z = res_11F40 == 0;
                ctx.C = res_11F40 < arg1_11F40;
                ctx.V = (int)((arg1_11F40 ^ res_11F40) & (arg2_11F40 ^ res_11F40)) < 0;
                ctx.R0 = res_11F40;
                Scheduler.Cycles += CPUTiming.JumpCycles(33913244U, thumb: true);
                ctx.R14 = 0x020AA979U;
                Recomp.PushActiveCall(0x020AA978U);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA978U))
                {
                    return;
                }
            L_020AA978:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020AA960U, 2, thumb: true);
                // R0 is set to the object before the pop, so the caller receives the object
                // pointer; R4 is then restored.
                uint arg1_11F42 = ctx.R4;
                uint arg2_11F42 = 0U;
                uint res_11F42 = arg1_11F42 + arg2_11F42;
                ctx.N = (int)res_11F42 < 0;
                ctx.Z = res_11F42 == 0;
                ctx.C = res_11F42 < arg1_11F42;
                ctx.V = (int)((arg1_11F42 ^ res_11F42) & (arg2_11F42 ^ res_11F42)) < 0;
                ctx.R0 = res_11F42;
                uint base_sp_11F42 = ctx.R13;
                uint ptr_sp_11F42 = base_sp_11F42;
                ctx.R4 = Memory.Read32(ptr_sp_11F42);
                uint retAddr_11F42 = Memory.Read32(ptr_sp_11F42 + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_sp_11F42, 2, false);
                ctx.R13 = base_sp_11F42 + 8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(retAddr_11F42, thumb: (retAddr_11F42 & 1U) != 0U);
                // Only the label after the conditional call counts as an internal continuation
                // here. Other addresses inside a fixed 54-byte window raise a jump error, and the
                // rest go through IndirectJump and TailJump.
                if ((retAddr_11F42 & ~1U) != retAddr_16)
                {
                    switch (retAddr_11F42 & ~1U)
                    {
                        case 0x020AA964U:
                            goto L_020AA964;
                        default:
                            {
                                if ((retAddr_11F42 & ~1U) - 34253130U < 54U) throw Recomp.JumpError("FUN_020AA948", 0x020AA97AU, retAddr_11F42);
                                uint lr = ctx.R14; Recomp.IndirectJump(ctx, retAddr_11F42); Recomp.TailJump(ctx, lr, retAddr_16);
                                break;
                            }
                    }
                }
                // The Thumb bit again follows bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((retAddr_11F42 & 1U) << 5), 255);
            }
        }
    }
}
