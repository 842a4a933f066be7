/*
 * Runs a countdown on the object passed in R0: it decrements the byte at offset 0x18 and returns 1
 * at once while that byte is still non-zero. When the byte reaches zero, it calls FUN_0205C0EC
 * with R0=1 and R1=0. A zero result skips to the final FUN_0202489C(object) call. Otherwise it
 * clears three halfwords of the block at 0x0219c078, calls FUN_02025118, a function reached
 * through a pointer chain from the word at 0x02121cf4+0x24, FUN_020586F0 and FUN_0206A638, and
 * calls FUN_0205C6E0 only when the byte at 0x0219c078 is non-zero, before calling FUN_0202489C.
 * R3–R7 and LR live in a 24-byte stack frame, and each call's return point doubles as a resume
 * label so a run can re-enter mid-function.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x020695b0
        public static void FUN_020695B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020695b0u);
            // Bit 0 of LR marks a Thumb return; with it cleared this is the address the epilogue
            // compares the popped return target against to recognise a normal return.
            uint resumeIdentity = (uint)(ctx.R14 & ~1u);
            // On a pending resume, control jumps straight to the code after the matching call,
            // skipping the event check and the register push, so the stack frame and R13 must
            // already be as they were when that call was made.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020695cau)) goto __recomp_resume_020695ca;
                if (Recomp.TakePendingResume(0x020695e4u)) goto __recomp_resume_020695e4;
                if (Recomp.TakePendingResume(0x020695f2u)) goto __recomp_resume_020695f2;
                if (Recomp.TakePendingResume(0x020695f8u)) goto __recomp_resume_020695f8;
                if (Recomp.TakePendingResume(0x02069600u)) goto __recomp_resume_02069600;
                if (Recomp.TakePendingResume(0x0206960cu)) goto __recomp_resume_0206960c;
                if (Recomp.TakePendingResume(0x02069612u)) goto __recomp_resume_02069612;
            }
            // The prologue block's fetch cost is charged before the event check, so an event that
            // falls due within it is handled before any memory is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020695a0u, 0x8, true);
            Recomp.NoteBlock(ctx, 0x020695b0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020695b0u);
            }
            // Saves R3–R7 and LR as six words, lowest register at the lowest address, the layout
            // the epilogue reads back; R13 is lowered only after the stores, and R3 is restored
            // too, so the caller sees it unchanged.
            uint oldSP = ctx.R13;
            uint savedValueBase = (uint)(oldSP - 0x00000018);
            Memory.Write32(savedValueBase, ctx.R3);
            Memory.Write32(savedValueBase + 0x00000004, ctx.R4);
            Memory.Write32(savedValueBase + 0x00000008, ctx.R5);
            Memory.Write32(savedValueBase + 0x0000000c, ctx.R6);
            Memory.Write32(savedValueBase + 0x00000010, ctx.R7);
            Memory.Write32(savedValueBase + 0x00000014, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedValueBase, 6, true);
            ctx.R13 = (uint)(oldSP - 0x00000018);
            // R5 holds the object pointer for the rest of the function, freeing R0 for arguments
            // and results.
            ctx.R5 = ctx.R0;
            // Decrements the byte counter at +0x18; Write8 keeps only the low byte, so a counter
            // of 0 becomes 0xFF when read back. Example: 1 becomes 0 and takes the work path; 3
            // becomes 2 and returns early.
            ctx.R0 = Memory.Read8(ctx.R5 + 0x00000018);
            ctx.R0 = ctx.R0 - 0x00000001;
            Memory.Write8(ctx.R5 + 0x00000018, (byte)ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R5 + 0x00000018);
            {
                // #CMP
                uint cmp_a = (uint)(ctx.R0);
                uint cmp_b = (uint)(0x00000000);
                uint cmp_diff = (uint)(cmp_a - cmp_b);
                // Comparing with zero: Z is set only for a zero counter, C is always set and V is
                // always clear, since nothing is subtracted.
                ctx.Z = cmp_diff == 0;
                ctx.C = cmp_a >= cmp_b;
                ctx.V = (int)((cmp_a ^ cmp_b) & (cmp_a ^ cmp_diff)) < 0;
            }
            // A non-zero counter goes straight to the epilogue, which returns 1 without making any
            // calls.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069612u, true);
                goto __recomp_resume_02069612;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020695c0u, 0x5, true);
            ctx.R0 = 0x00000001;
            ctx.R1 = 0x00000000;
            // R6 is zeroed with MOVS-style flags and then serves as the zero source for later
            // halfword clears and R0/R1 arguments; this relies on callees keeping R4–R7, as this
            // function does.
            uint t_0 = (uint)(0x00000000);
            ctx.N = (int)(t_0) < 0;
            ctx.Z = t_0 == 0;
            ctx.R6 = t_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c0ecu, true);
            // LR gets the return address with bit 0 set for a Thumb return, while PushActiveCall
            // records the same address without that bit, matching the label after the call.
            ctx.R14 = 0x020695cb;
            Recomp.PushActiveCall(0x020695ca);
            Funcs.FUN_0205C0EC(ctx);
            Recomp.PopActiveCall();
            // While the runtime is unwinding, the function leaves at once unless TryResumeAt
            // accepts this call site, in which case it goes on at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020695ca))
            {
                return;
            }
        __recomp_resume_020695ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020695c0u, 0x2, true);
            // A zero result from FUN_0205C0EC skips all the work below; only FUN_0202489C is still
            // called.
            uint cond_0 = ctx.R0;
            ctx.Z = cond_0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206960cu, true);
                goto __recomp_resume_0206960c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020695c0u, 0x9, true) + CPUTiming.FetchCycles(0x020695e0u, 0x2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069618u);
            // R4 gets the word stored at 0x0219e1ec, later offset by 0x30; R7 keeps the base
            // 0x0219c078 across the calls for the byte test after FUN_0206A638.
            ctx.R0 = 0x0219e1ec;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206961cu);
            ctx.R7 = 0x0219c078;
            ctx.R4 = Loads.Word(ctx.R0);
            // Clears the halfwords at +8, +0xe and +0xc of the 0x0219c078 block from R6; only R6's
            // low 16 bits are stored.
            Memory.Write16(ctx.R7 + 0x00000008, (ushort)(ctx.R6));
            Memory.Write16(ctx.R7 + 0x0000000e, (ushort)(ctx.R6));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069620u);
            ctx.R0 = 0x02121cf4;
            Memory.Write16(ctx.R7 + 0x0000000c, (ushort)(ctx.R6));
            // FUN_02025118 receives the word at 0x02121cf4+0x24 in R0.
            ctx.R0 = Loads.Word(ctx.R0 + 0x00000024);
            uint a_0 = (uint)(ctx.R4);
            uint b_0 = (uint)(0x00000030);
            uint t_1 = (uint)(a_0 + b_0);
            {
                // #ADD
                ctx.N = (int)t_1 < 0;
                ctx.Z = t_1 == 0;
                ctx.C = t_1 < a_0;
                ctx.V = (int)((a_0 ^ t_1) & (b_0 ^ t_1)) < 0;
            }
            // R4 now points 0x30 bytes past the loaded word and is passed to FUN_0206A638 later;
            // adding a constant this small only sets C or V on wraparound.
            ctx.R4 = t_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025118u, true);
            ctx.R14 = 0x020695e5;
            Recomp.PushActiveCall(0x020695e4);
            Funcs.FUN_02025118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020695e4))
            {
                return;
            }
        __recomp_resume_020695e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020695e0u, 0x7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069620u);
            ctx.R0 = 0x02121cf4;
            uint a_1 = (uint)(ctx.R6);
            uint b_1 = (uint)(0x00000000);
            uint t_2 = (uint)(a_1 + b_1);
            {
                // #ADD
                ctx.N = (int)t_2 < 0;
                ctx.Z = t_2 == 0;
                ctx.C = t_2 < a_1;
                ctx.V = (int)((a_1 ^ t_2) & (b_1 ^ t_2)) < 0;
            }
            ctx.R1 = t_2;
            // The call target comes from a chain of loads: the word at 0x02121cf4+0x24, its field
            // at +0x14 (also passed in R0 with R1 zero), that object's first word, and the word at
            // +0xc of what that points to.
            ctx.R0 = Loads.Word(ctx.R0 + 0x00000024);
            ctx.R0 = Loads.Word(ctx.R0 + 0x00000014);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 0x0000000c);
            uint target_0 = ctx.R2;
            ctx.R14 = 0x020695f3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 1u) != 0);
            ctx.R14 = 0x020695f3;
            // LookupFunc resolves the loaded address to a recompiled function; unlike the direct
            // calls, this site has no PushActiveCall/PopActiveCall pair.
            Recomp.LookupFunc(target_0).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020695f2))
            {
                return;
            }
        __recomp_resume_020695f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020695e0u, 0x3, true);
            // FUN_020586F0 receives 0x90; the MOVS flags leave N and Z clear.
            ctx.R0 = 0x00000090;
            {
                // #MOV
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
            }
            ctx.R0 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020586f0u, true);
            ctx.R14 = 0x020695f9;
            Recomp.PushActiveCall(0x020695f8);
            Funcs.FUN_020586F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020695f8))
            {
                return;
            }
        __recomp_resume_020695f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020695e0u, 0x4, true);
            // FUN_0206A638 receives the R4 pointer (loaded word + 0x30) and R1 = 0.
            ctx.R0 = ctx.R4;
            uint a_2 = (uint)(ctx.R6);
            uint b_2 = (uint)(0x00000000);
            uint t_3 = (uint)(a_2 + b_2);
            {
                // #ADD
                ctx.N = (int)t_3 < 0;
                ctx.Z = t_3 == 0;
                ctx.C = t_3 < a_2;
                ctx.V = (int)((a_2 ^ t_3) & (b_2 ^ t_3)) < 0;
            }
            ctx.R1 = t_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a638u, true);
            ctx.R14 = 0x02069601;
            Recomp.PushActiveCall(0x02069600);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069600))
            {
                return;
            }
        __recomp_resume_02069600:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069600u, 0x3, true);
            // The byte at 0x0219c078 decides whether FUN_0205C6E0 runs; when it is zero, only the
            // jump cost is charged and control reaches the label below.
            ctx.R0 = Memory.Read8(ctx.R7 + 0x00000000);
            uint cond_1 = ctx.R0;
            ctx.Z = cond_1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206960cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069600u, 0x3, true);
                // FUN_0205C6E0 receives R0 = 0, taken from R6.
                uint a_3 = (uint)(ctx.R6);
                uint b_3 = (uint)(0x00000000);
                uint t_4 = (uint)(a_3 + b_3);
                {
                    // #ADD
                    ctx.N = (int)t_4 < 0;
                    ctx.Z = t_4 == 0;
                    ctx.C = t_4 < a_3;
                    ctx.V = (int)((a_3 ^ t_4) & (b_3 ^ t_4)) < 0;
                }
                ctx.R0 = t_4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c6e0u, true);
                ctx.R14 = 0x0206960d;
                Recomp.PushActiveCall(0x0206960c);
                Funcs.FUN_0205C6E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206960c))
                {
                    return;
                }
            }
        __recomp_resume_0206960c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069600u, 0x3, true);
            // The zero-result branch and the full path both arrive here; FUN_0202489C receives the
            // object pointer saved in R5.
            uint a_4 = (uint)(ctx.R5);
            uint b_4 = (uint)(0x00000000);
            uint t_5 = (uint)(a_4 + b_4);
            {
                // #ADD
                ctx.N = (int)t_5 < 0;
                ctx.Z = t_5 == 0;
                ctx.C = t_5 < a_4;
                ctx.V = (int)((a_4 ^ t_5) & (b_4 ^ t_5)) < 0;
            }
            ctx.R0 = t_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202489cu, true);
            ctx.R14 = 0x02069613;
            Recomp.PushActiveCall(0x02069612);
            Funcs.FUN_0202489C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069612))
            {
                return;
            }
        __recomp_resume_02069612:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069600u, 0x2, true);
            // R0 is 1 on every return through this epilogue, whichever path led here.
            ctx.R0 = 0x00000001;
            {
                // #MOV
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.R0 = ctx.R0;
            }
            uint savedValue_0 = ctx.R13;
            uint savedValue_0Addr = ctx.R13;
            // Reads back the six words pushed in the prologue from R13; the saved LR is kept in
            // target_1 rather than in a register, and R13 is raised only after the reads.
            ctx.R3 = Memory.Read32(savedValue_0Addr);
            ctx.R4 = Memory.Read32(savedValue_0Addr + 0x00000004);
            ctx.R5 = Memory.Read32(savedValue_0Addr + 0x00000008);
            ctx.R6 = Memory.Read32(savedValue_0Addr + 0x0000000c);
            ctx.R7 = Memory.Read32(savedValue_0Addr + 0x00000010);
            uint target_1 = Memory.Read32(savedValue_0Addr + 0x00000014);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedValue_0Addr, 6, false);
            ctx.R13 = savedValue_0 + 0x00000018;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_1, (target_1 & 1u) != 0);
            // A popped return that matches the entry return address is a normal return. That
            // return sets CPSR bit 5 (Thumb) from bit 0 of the popped return address.
            if ((target_1 & ~1u) == resumeIdentity) goto __recomp_return_165;
            uint targetKey_165 = target_1 & ~1u;
            // A popped address equal to one of this function's own return points resumes at that
            // label instead of leaving.
            switch (targetKey_165)
            {
                case 0x020695f2: goto __recomp_resume_020695f2; break;
                case 0x0206960c: goto __recomp_resume_0206960c; break;
                case 0x02069612: goto __recomp_resume_02069612; break;
                default: break;
            }
            // The unsigned subtraction makes addresses below 0x020695b2 wrap to large values, so
            // only 0x020695b2 through 0x02069623 throw. Example: 0x020695c0 gives 0x0e and throws;
            // the entry 0x020695b0 gives 0xFFFFFFFE and does not.
            if ((target_1 & ~1u) - 0x020695b2 < 0x00000072)
            {
                throw Recomp.JumpError("FUN_020695B0", 0x02069614u, target_1);
            }
            // Any other target is treated as leaving the function: IndirectJump runs it, and
            // TailJump is given the current LR and resumeIdentity.
            uint tailCallerLR_165 = ctx.R14;
            Recomp.IndirectJump(ctx, target_1);
            Recomp.TailJump(ctx, tailCallerLR_165, resumeIdentity);
        __recomp_return_165:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target_1 & 1u) << 5), 0xFF);
            return;
        }

    }
}
