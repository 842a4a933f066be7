/*
 * Initializes two tables of fixed-size records in emulated ARM9 memory as recompiled Thumb code
 * working on a shared RecompContext. It saves R3–R7 and LR on the emulated stack and calls
 * FUN_0201ADFC twice, with R0 set to 0x211f014 and then 0x211f008 and R1 = 0x14. It then loops
 * over 16 records of 0x44 bytes at 0x211f020, calling FUN_0201AE24 for each, and over 32 records
 * of 0x24 bytes at 0x211f460, before restoring registers and returning through the popped LR.
 * Every call site has a matching resume label, so a pending resume or an unwind can enter or leave
 * the body at those addresses.
 */
using static NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using Recomp = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments, results and callee-saved registers all live in ctx. R3–R7 come back unchanged
        /// because they are saved on entry and reloaded before returning.
        /// </summary>
        public static void FUN_0201F9E4(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201F9E4);
            // Bit 0 is cleared so the popped return address can be compared with the caller's LR
            // whatever its Thumb bit.
            uint lr_base = ctx.R14 & ~1u;
            // When re-entered for a pending resume, control skips the prologue and continues at
            // the recorded address with the registers already in ctx.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201F9EE)) goto resume_0201F9EE;
                if (Recomp.TakePendingResume(0x0201F9F6)) goto resume_0201F9F6;
                if (Recomp.TakePendingResume(0x0201F9FE)) goto resume_0201F9FE;
                if (Recomp.TakePendingResume(0x0201FA16)) goto resume_0201FA16;
                if (Recomp.TakePendingResume(0x0201FA20)) goto resume_0201FA20;
                if (Recomp.TakePendingResume(0x0201FA2E)) goto resume_0201FA2E;
                if (Recomp.TakePendingResume(0x0201FA38)) goto resume_0201FA38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F9E0u, 5, true);
            Recomp.NoteBlock(ctx, 0x0201F9E4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201F9E4);
            // The six words are stored upward from SP-0x18 in register order, R3 lowest and LR
            // highest, which is the layout the epilogue reloads.
            uint SP = ctx.R13;
            uint sp_0 = SP - 0x18;
            Write32(sp_0, ctx.R3);
            Write32(sp_0 + 0x4, ctx.R4);
            Write32(sp_0 + 0x8, ctx.R5);
            Write32(sp_0 + 0xC, ctx.R6);
            Write32(sp_0 + 0x10, ctx.R7);
            Write32(sp_0 + 0x14, ctx.R14);
            Scheduler.Cycles = Scheduler.Cycles - CPUTiming.SequentialSaving(sp_0, 6, true);
            SP -= 0x18;
            ctx.R13 = SP;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0201FA50u);
            ctx.R0 = 0x211f014;
            uint p = 0x14u;
            ctx.N = (int)p < 0;
            ctx.Z = p == 0u;
            ctx.R1 = p;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201ADFCu, true);
            // 0x0201F9EF is the resume address 0x0201F9EE with bit 0 set, so the callee returns in
            // Thumb state. The other call sites follow the same pattern.
            ctx.R14 = 33683951u;
            Recomp.PushActiveCall(0x0201F9EE);
            Funcs.FUN_0201ADFC(ctx);
            Recomp.PopActiveCall();
            // During an unwind the body continues only if the unwind targets this call site;
            // otherwise the function returns at once.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201F9EE)) return;
        resume_0201F9EE:
;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201F9E0u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0201FA54u);
            ctx.R0 = 0x211f008;
            uint p_1 = 0x14u;
            ctx.N = (int)p_1 < 0;
            ctx.Z = p_1 == 0u;
            ctx.R1 = p_1;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201ADFCu, true);
            ctx.R14 = 33683959u;
            Recomp.PushActiveCall(0x0201F9F6);
            Funcs.FUN_0201ADFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201F9F6)) return;
        resume_0201F9F6:
;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201F9E0u, 4, true);
            // R5 is set to 0 here and is never changed in the first loop. The second loop relies
            // on this, using R5 as its counter starting from 0.
            ctx.R4 = 0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0201FA58u);
            ctx.R6 = 0x211f020;
            ctx.R5 = ctx.R4;
            ctx.R7 = 0x44;
        // First loop body with counter R4 running from 0 to 15. Each pass addresses the record at
        // 0x211f020 + R4*0x44.
        resume_0201F9FE:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201F9E0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FA00u, 11, true);
            Recomp.NoteBlock(ctx, 0x0201F9FE);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201F9FE);
            ctx.R1 = ctx.R4;
            // With R4 = 2, R1 = 0x88, so the bytes go to 0x211f0cc (+0x2c) and 0x211f0dc (+0x3c).
            uint m = ctx.R7 * ctx.R1;
            ctx.R1 = m;
            ctx.R0 = ctx.R6 + ctx.R1;
            ctx.R0 = ctx.R0 + 0x2c;
            // The byte at +0x2c is cleared to 0 from R5, and the byte at +0x3c receives the
            // record's own index.
            Write8(ctx.R0, (byte)ctx.R5);
            ctx.R0 = ctx.R6 + ctx.R1;
            ctx.R0 = ctx.R0 + 0x3c;
            Write8(ctx.R0, (byte)ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0201FA54u);
            ctx.R0 = 0x211f008;
            // R1 becomes the record's address and is passed to FUN_0201AE24 together with R0 =
            // 0x211f008.
            uint a_2 = ctx.R6;
            uint b_2 = ctx.R1;
            uint p_2 = a_2 + b_2;
            ctx.N = (int)p_2 < 0;
            ctx.Z = p_2 == 0u;
            ctx.C = p_2 < a_2;
            ctx.V = (int)((a_2 ^ p_2) & (b_2 ^ p_2)) < 0;
            ctx.R1 = p_2;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201AE24u, true);
            ctx.R14 = 33683991u;
            Recomp.PushActiveCall(0x0201FA16);
            Funcs.FUN_0201AE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FA16)) return;
        resume_0201FA16:
;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FA00u, 3, true);
            ctx.R4 = ctx.R4 + 1;
            uint n = ctx.R4;
            uint o = 0x10u;
            uint p_3 = n - o;
            ctx.N = (int)p_3 < 0;
            // This is a signed compare of R4 with 16, so the loop continues while N != V. For R4 =
            // 15 the result is -1 (N=1, V=0) and the loop repeats; for R4 = 16 the result is 0 and
            // the loop ends.
            ctx.V = (int)((n ^ o) & (n ^ p_3)) < 0;
            if (ctx.N != ctx.V)
            {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201F9FEu, true);
                goto resume_0201F9FE;
            }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FA00u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0201FA5Cu);
            // The 16 records of 0x44 bytes end at 0x211f020 + 0x440 = 0x211f460, so the second
            // table starts directly after the first.
            ctx.R7 = 0x211f460;
            ctx.R6 = 0u;
        // Second loop body with counter R5 running from 0 to 31. R4 holds the record address,
        // which stays valid across the calls because it is preserved.
        resume_0201FA20:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FA20u, 7, true);
            Recomp.NoteBlock(ctx, 0x0201FA20);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FA20);
            ctx.R0 = 0x24;
            // With R5 = 3, R0 = 0x6c and the record sits at 0x211f4cc.
            uint q = ctx.R5 * ctx.R0;
            ctx.R0 = q;
            ctx.R4 = ctx.R7 + ctx.R0;
            uint r = ctx.R4;
            uint s = 0u;
            uint t = r + s;
            ctx.C = t < r;
            ctx.V = (int)((r ^ t) & (s ^ t)) < 0;
            ctx.R0 = t;
            uint u = 0xCu;
            ctx.N = (int)u < 0;
            ctx.Z = u == 0u;
            ctx.R1 = u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201ADFCu, true);
            ctx.R14 = 33684015u;
            Recomp.PushActiveCall(0x0201FA2E);
            Funcs.FUN_0201ADFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FA2E)) return;
        resume_0201FA2E:
;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FA20u, 5, true);
            // The second call passes R4+0xC with R1 = R6, which is 0 throughout this loop.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xC;
            uint v = ctx.R6;
            uint w = 0u;
            uint x = v + w;
            ctx.N = (int)x < 0;
            ctx.Z = x == 0u;
            ctx.C = x < v;
            ctx.V = (int)((v ^ x) & (w ^ x)) < 0;
            ctx.R1 = x;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201ADFCu, true);
            ctx.R14 = 33684025u;
            Recomp.PushActiveCall(0x0201FA38);
            Funcs.FUN_0201ADFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FA38)) return;
        resume_0201FA38:
;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FA20u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FA40u, 6, true);
            // Each record gets the byte 0x7f at +0x20, the word 1 at +0x18 and the word 0 (from
            // R6) at +0x1C.
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0x20;
            ctx.R0 = 0x7f;
            Write8(ctx.R1, (byte)ctx.R0);
            ctx.R0 = 0x1;
            Write32(ctx.R4 + 0x18, ctx.R0);
            ctx.R5 = ctx.R5 + 0x1;
            Write32(ctx.R4 + 0x1C, ctx.R6);
            uint y = ctx.R5;
            uint z = 0x20u;
            uint aa = y - z;
            ctx.N = (int)aa < 0;
            ctx.Z = aa == 0u;
            ctx.C = y >= z;
            ctx.V = (int)((y ^ z) & (y ^ aa)) < 0;
            // The same signed less-than test as the first loop, here against 32. When R5 reaches
            // 32 the table of 0x480 bytes, ending at 0x211f8e0, is complete.
            if (ctx.N != ctx.V)
            {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201FA20u, true);
                goto resume_0201FA20;
            }
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FA40u, 1, true);
            uint bb = ctx.R13;
            uint cc = bb;
            // The registers are reloaded from the same six slots the prologue wrote, and SP rises
            // by 0x18 to its value on entry.
            ctx.R3 = Read32(cc);
            ctx.R4 = Read32(cc + 0x4);
            ctx.R5 = Read32(cc + 0x8);
            ctx.R6 = Read32(cc + 0xC);
            ctx.R7 = Read32(cc + 0x10);
            // The saved LR becomes the branch target of the pop.
            var dt = Read32(cc + 0x14);
            Scheduler.Cycles = Scheduler.Cycles - CPUTiming.SequentialSaving(cc, 6, false);
            cc += 0x18;
            ctx.R13 = cc;
            Scheduler.Cycles += CPUTiming.JumpCycles(dt, (dt & 1) != 0);
            // In the usual case the popped address equals the caller's LR and the function just
            // returns.
            if ((dt & ~1u) != lr_base)
            {
                // A popped address inside this function resumes at one of its loop heads.
                switch (dt & ~1u)
                {
                    case 0x0201F9FE: goto resume_0201F9FE;
                    case 0x0201FA20: goto resume_0201FA20;
                }
                // The unsigned subtraction covers 0x0201F9E6 to 0x0201FA5F in a single compare.
                // Lower addresses wrap to large values and fail the test, so any other in-function
                // target throws.
                if ((dt & ~1u) - 0x0201F9E6u <= 0x79u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201F9E4", 0x0201FA4Cu, dt);
                uint return_addr = ctx.R14;
                // Targets outside the function are run through IndirectJump, and TailJump then
                // resolves control against the caller's LR.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, dt);
                Recomp.TailJump(ctx, return_addr, lr_base);
            }
            // CPSR bit 5 (Thumb state) is set from bit 0 of the return address, and all other bits
            // are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((dt & 1u) << 5), 0xFF);
            return;
        }
    }
}
