/*
 * Runs a guest ARM9 Thumb routine at 0x020507C8 on the shared register context, charging scheduler
 * cycles for each block and handling due events on entry. It saves R4–R7 and LR and reserves a
 * 68-byte frame. It then reads a halfword at 0x0219F7BC: bits 8–11 decide whether any work
 * happens, and the low nibble selects a 0x256-byte record in a table at 0x021A1B8C. A chain of
 * guest calls checks that record and a stack buffer; on success it sets bits 4–7 of the halfword
 * to 1 and returns 1 in R0, and any failed check returns 0. Each call site has a resume label so
 * execution can re-enter mid-routine, and the epilogue sends the popped return address to the
 * caller, to a label here, or to an indirect jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {

            public static void FUN_0204B6C8(RecompContext ctx)
            {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020507C8u);
            // The caller's return address without the Thumb bit; the epilogue compares the popped
            // return address against it to decide whether a plain C# return is enough.
            uint _start = ctx.R14 & ~1u;
            // A pending resume skips the prologue and jumps to the label for that address;
            // 0x02050846 enters block_7 so R5 becomes 0, while 0x02050848 enters after that
            // assignment and keeps R5.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020507D0u)) goto resume_1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020507DEu)) goto resume_2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020507F2u)) goto resume_3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020507FEu)) goto resume_4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02050814u)) goto resume_5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0205081Eu)) goto resume_6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02050838u)) goto resume_7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02050846u)) goto block_7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02050848u)) goto resume_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020507C0u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020507C8u);
            // Events run only once the accumulated cycle count has reached the scheduler's next
            // event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020507C8u); }
            uint sp_196 = ctx.R13;
            // Five 4-byte registers are pushed, so the save area starts 20 bytes below the
            // incoming SP, with R4 at the lowest address and LR at the highest.
            uint sp_054 = sp_196 - 0x2u * 10u;
            Memory.Write32(sp_054 + 0x0u * 4u, ctx.R4);
            Memory.Write32(sp_054 + 0x1u * 4u, ctx.R5);
            Memory.Write32(sp_054 + 0x2u * 4u, ctx.R6);
            Memory.Write32(sp_054 + 0x3u * 4u, ctx.R7);
            Memory.Write32(sp_054 + 0x4u * 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_054, 5, true);
            ctx.R13 = sp_196 - 0x2u * 10u;
            // A further 68 bytes form the local frame; block_9 must add the same 68 back before
            // popping, or the pops would read the wrong words.
            ctx.R13 -= 68u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            // The link value is the address after the call with bit 0 set, marking a Thumb return
            // as the call instruction would.
            ctx.R14 = 0x020507D1u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020507D0u);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwinding is under way and cannot resume at this call site, the routine
            // returns at once without its epilogue; the same check follows every call.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020507D0u)) return;
        resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020507C0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050850u);
            ctx.R4 = 0x0219F7BCu;
            ctx.R1 = Loads.Halfword(ctx.R4);
            // Shifting left 20 then right 28 extracts bits 8–11; for a halfword of 0x0135 that
            // gives 1, so the routine continues, while any other value returns 0.
            ctx.R0 = ctx.R1 << (int)20;
            ctx.R0 >>= (int)28;
            uint sp_2058 = ctx.R0 - 1u;
            ctx.Z = sp_2058 == 0;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020507DEu, true); }
            else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020507C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02050846u, true);
            goto block_7; }
            resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020507C0u, 1, true) + CPUTiming.FetchCycles(0x020507E0u, 9, true);
            // Keeps only the low nibble, an index from 0 to 15.
            ctx.R1 = ctx.R1 << (int)28;
            ctx.R1 >>= (int)28;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050854u);
            ctx.R5 = 0x00000256u;
            ctx.R2 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050858u);
            ctx.R3 = 0x021A1B8Cu;
            uint sp_2069 = ctx.R5 * ctx.R2;
            ctx.R2 = sp_2069;
            ctx.R0 = 13u;
            uint sp_208A = ctx.R3;
            uint sp_209B = ctx.R2;
            // Records are 0x256 bytes apart; index 5 gives offset 0xBAE, so R1 becomes 0x021A1B8C
            // + 0xBAE = 0x021A273A.
            uint sp_20AC = sp_208A + sp_209B;
            ctx.N = ((int)sp_20AC < 0);
            ctx.Z = sp_20AC == 0;
            ctx.C = sp_20AC < sp_208A;
            ctx.V = (((sp_208A ^ sp_20AC) & (sp_209B ^ sp_20AC)) >> 31) != 0;
            ctx.R1 = sp_20AC;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28u, true);
            ctx.R14 = 0x020507F3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020507F2u);
            // Called with R0 = 13 and R1 pointing at the selected record.
            Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020507F2u)) return;
        resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020507E0u, 6, true);
            // The halfword is reloaded because R1 was passed to the call and is not kept; only its
            // low nibble is passed, with R0 = 2.
            ctx.R1 = Loads.Halfword(ctx.R4);
            ctx.R0 = 2u;
            ctx.R1 = ctx.R1 << (int)28;
            uint sp_20BD = ctx.R1 >> (int)28;
            ctx.N = ((int)sp_20BD < 0);
            ctx.Z = sp_20BD == 0;
            ctx.C = (ctx.R1 & 0x8000000u) != 0;
            ctx.R1 = sp_20BD;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C4BCu, true);
            ctx.R14 = 0x020507FFu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020507FEu);
            Funcs.FUN_0203C4BC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020507FEu)) return;
        resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020507E0u, 1, true) + CPUTiming.FetchCycles(0x02050800u, 1, true);
            uint sp_20CE = ctx.R0;
            uint sp_20DF = 0u;
            uint sp_20F0 = sp_20CE - sp_20DF;
            // A zero result from FUN_0203C4BC ends the routine with return value 0 via block_7.
            ctx.Z = sp_20F0 == 0;
            ctx.V = (((sp_20CE ^ sp_20DF) & (sp_20CE ^ sp_20F0)) >> 31) != 0;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02050846u, true);
            goto block_7; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050800u, 9, true);
            ctx.R0 = Loads.Halfword(ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205085Cu);
            ctx.R1 = 0x021A1BA0u;
            ctx.R0 = ctx.R0 << (int)28;
            uint sp_2101 = ctx.R0 >> (int)28;
            ctx.C = (ctx.R0 & 0x8000000u) != 0;
            ctx.R7 = sp_2101;
            // Multiplies by R5, last set to 0x256 in this routine, so the product is the record
            // offset again; R7 keeps the index for the final call.
            uint sp_2112 = ctx.R7 * ctx.R5;
            ctx.R5 = sp_2112;
            ctx.N = ((int)sp_2112 < 0);
            ctx.Z = sp_2112 == 0;
            // 0x021A1BA0 is 0x14 past the table base, so this reads the halfword at offset 0x14 of
            // the selected record.
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R5);
            // The frame at SP goes in R0, with that record halfword in R1.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, true);
            ctx.R14 = 0x02050815u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02050814u);
            Funcs.FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02050814u)) return;
        resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050800u, 5, true);
            // R0 gets SP+16 and R1 gets SP, both inside the 68-byte local frame.
            ctx.R6 = ctx.R13 + 16u;
            uint sp_212D = ctx.R6;
            uint sp_213E = 0u;
            uint sp_214F = sp_212D + sp_213E;
            ctx.N = ((int)sp_214F < 0);
            ctx.Z = sp_214F == 0;
            ctx.C = sp_214F < sp_212D;
            ctx.V = (((sp_212D ^ sp_214F) & (sp_213E ^ sp_214F)) >> 31) != 0;
            ctx.R0 = sp_214F;
            ctx.R1 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075FE4u, true);
            ctx.R14 = 0x0205081Fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205081Eu);
            Funcs.FUN_02075FE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205081Eu)) return;
        resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050800u, 1, true) + CPUTiming.FetchCycles(0x02050820u, 3, true);
            // SP+16+49 = SP+65, a byte in the local frame; zero there returns 0.
            ctx.R6 = ctx.R6 + 49u;
            ctx.R0 = Memory.Read8(ctx.R6);
            uint sp_2160 = ctx.R0;
            ctx.Z = sp_2160 == 0;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02050846u, true);
            goto block_7; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050820u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050860u);
            ctx.R0 = 0x021A1BA5u;
            // 0x021A1BA5 is 0x19 past the table base, so this tests the byte at offset 0x19 of the
            // record; a nonzero byte returns 0.
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R5);
            uint sp_2171 = ctx.R0;
            ctx.Z = sp_2171 == 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02050846u, true);
            goto block_7; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050820u, 5, true);
            uint sp_2182 = ctx.R7;
            uint sp_2193 = 0u;
            uint sp_21A4 = sp_2182 + sp_2193;
            ctx.C = sp_21A4 < sp_2182;
            ctx.V = (((sp_2182 ^ sp_21A4) & (sp_2193 ^ sp_21A4)) >> 31) != 0;
            ctx.R0 = sp_21A4;
            ctx.R1 = 1u;
            uint sp_21B5 = 0x1;
            ctx.N = ((int)sp_21B5 < 0);
            ctx.Z = sp_21B5 == 0;
            // R5 is set to 1 before the call; block_9 returns it in R0 on this success path.
            ctx.R5 = sp_21B5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EAECu, true);
            ctx.R14 = 0x02050839u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02050838u);
            Funcs.FUN_0205EAEC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02050838u)) return;
        resume_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050820u, 4, true) + CPUTiming.FetchCycles(0x02050840u, 3, true);
            ctx.R1 = Loads.Halfword(ctx.R4);
            ctx.R0 = 240u;
            // Clears bits 4–7 (240 = 0xF0) and sets them to 1 (16 = 0x10); for 0x0135 the stored
            // halfword becomes 0x0115.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 16u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02050848u, true);
            goto block_9;
        block_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050840u, 1, true);
            // Each failed check lands here so the routine returns 0.
            ctx.R5 = 0;
        resume_9:
        block_9:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02050840u, 3, true);
            // R0 = R5 + 0 copies the result, 1 or 0, with flags set as for an add.
            uint sp_21C6 = ctx.R5;
            uint sp_21D7 = 0u;
            uint sp_21E8 = sp_21C6 + sp_21D7;
            ctx.N = ((int)sp_21E8 < 0);
            ctx.Z = sp_21E8 == 0;
            ctx.C = sp_21E8 < sp_21C6;
            ctx.V = (((sp_21C6 ^ sp_21E8) & (sp_21D7 ^ sp_21E8)) >> 31) != 0;
            ctx.R0 = sp_21E8;
            // Removes the 68-byte frame, then pops R4–R7 and the return address from the 20-byte
            // save area.
            ctx.R13 = ctx.R13 + 68u;
            uint sp_21F9 = ctx.R13;
            uint sp_220A = sp_21F9;
            ctx.R4 = Memory.Read32(sp_220A + 0u * 4);
            ctx.R5 = Memory.Read32(sp_220A + 1u * 4);
            ctx.R6 = Memory.Read32(sp_220A + 2u * 4);
            ctx.R7 = Memory.Read32(sp_220A + 3u * 4);
            uint sp_222D = Memory.Read32(sp_220A + 4u * 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_220A, 5, false);
            ctx.R13 = sp_21F9 + 0x2u * 10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(sp_222D, (sp_222D & 0x1) != 0);
            // Returning to the address the caller supplied at entry needs only the Thumb state fix
            // and a C# return.
            if ((sp_222D & ~1u) == _start) {
                goto block_init_1;
            }
            {
            var on_ret_target_222D = sp_222D & ~1u;
            // A return address that matches a label in this routine continues there instead.
            switch (on_ret_target_222D) {
                case 0x020507DEu:
            goto resume_2;
                case 0x02050846u:
            goto block_7;
                case 0x02050848u:
            goto resume_9;
            }
            }
            // Any other address from 0x020507CA up to 0x02050863 lies inside this routine but has
            // no label, so it is reported as a jump error.
            if ((sp_222D & ~1u) - 0x020507CAu < 0x9Au) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204B6C8", 0x0205084Cu, sp_222D);
            var on_ret_ra_222D = ctx.R14;
            // Other targets run as an indirect jump, then pass on as a tail jump with the link
            // register read beforehand and the entry return address.
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, sp_222D);
            LibRecomp.ARM9.Recomp.TailJump(ctx, on_ret_ra_222D, _start);
        block_init_1:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((sp_222D & 0x1u) << 5), 0xFF);
            return;
            }
        }
    }
}
