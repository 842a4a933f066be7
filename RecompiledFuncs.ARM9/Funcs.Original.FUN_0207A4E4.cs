/*
 * Walks a count of 48-byte records that begins at the address passed in R0. The count is read as a
 * word from 0x21A4870 before each pass. For record i it looks up a signed byte in a table at
 * 0x21A4874, with rows of 6 bytes, choosing the row from the word at 0x21A47F0+40. That byte picks
 * one of four updates to fields +16, +32 and +36, made through calls to FUN_0206A638, FUN_0206BF90
 * and FUN_020793D8. All state lives in the emulated registers, the stack frame and emulated
 * memory. Cycle counts, pending-event checks and unwinding/resume hooks run around every block and
 * call so the emulator can suspend and re-enter mid-function.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the record base in R0 and the return address in R14, and keeps both the loop index
        /// and the base in callee-saved registers R4 and R5 across every call.
        /// </summary>
        public static void FUN_0207A4E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x207A4E4u);
            // Bit 0 of the link register marks Thumb state, so it is masked off to compare against
            // the popped return address at the end.
            uint __lrRaw_eijk = ctx.R14;
            uint __ret_eijk = __lrRaw_eijk & ~1u;
            // On re-entry after a suspension, the first resume address that matches sends control
            // to the block right after that call or branch target, skipping the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x207A4FEu)) goto MID_0_0;
                if (Recomp.TakePendingResume(0x207A50Cu)) goto RESUME_1_0;
                if (Recomp.TakePendingResume(0x207A532u)) goto RESUME_2_0;
                if (Recomp.TakePendingResume(0x207A538u)) goto MID_0_3;
                if (Recomp.TakePendingResume(0x207A542u)) goto MID_0_4;
                if (Recomp.TakePendingResume(0x207A54Cu)) goto MID_0_5;
                if (Recomp.TakePendingResume(0x207A556u)) goto RESUME_6_0;
                if (Recomp.TakePendingResume(0x207A55Cu)) goto RESUME_7_0;
                if (Recomp.TakePendingResume(0x207A560u)) goto MID_0_8;
                if (Recomp.TakePendingResume(0x207A56Cu)) goto RESUME_9_0;
                if (Recomp.TakePendingResume(0x207A578u)) goto RESUME_10_0;
                if (Recomp.TakePendingResume(0x207A57Eu)) goto RESUME_11_0;
                if (Recomp.TakePendingResume(0x207A580u)) goto MID_0_12;
                if (Recomp.TakePendingResume(0x207A582u)) goto MID_0_13;
                if (Recomp.TakePendingResume(0x207A584u)) goto MID_0_14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A4E0u, 13, true);
            Recomp.NoteBlock(ctx, 0x207A4E4u);
            // Events are serviced only at block starts, once the accumulated cycle count has
            // reached the scheduled event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207A4E4u);
            uint r13_ei = ctx.R13;
            uint sp_ei = r13_ei - 0x20u;
            // Pushes R1–R7 and LR as 8 words below SP. The first three slots are then reused as
            // locals, so on return R1–R3 hold those locals, not the caller's values.
            Memory.Write32(sp_ei, ctx.R1);
            Memory.Write32(sp_ei + 4u, ctx.R2);
            Memory.Write32(sp_ei + 8u, ctx.R3);
            Memory.Write32(sp_ei + 12u, ctx.R4);
            Memory.Write32(sp_ei + 16u, ctx.R5);
            Memory.Write32(sp_ei + 20u, ctx.R6);
            Memory.Write32(sp_ei + 24u, ctx.R7);
            Memory.Write32(sp_ei + 28u, ctx.R14);
            // A sequential multi-word store costs less than its separate fetch charges, so the
            // difference is subtracted.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_ei, 8, true);
            ctx.R13 = r13_ei - 0x20u;
            // R4 is the record index i, starting at 0, and R5 keeps the base pointer for the whole
            // loop.
            ctx.R4 = 0u;
            ctx.R5 = ctx.R0;
            // Builds the three sentinel locals from R4=0: slot 0 gets 0xFFFFFFFE (-2), slot 4 gets
            // 0xFFFFFFFD (-3) and slot 8 gets 0xFFFFFFFE (-2).
            ctx.R0 = ctx.R4 - 1u;
            ctx.R0 = ctx.R0 - 1u;
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            ctx.R0 = ctx.R4 - 1u;
            ctx.R0 = ctx.R0 - 2u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R4 - 1u;
            ctx.R0 = ctx.R0 - 1u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // Enters the loop at its bound check, so a count of zero or a negative count runs no
            // record at all.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207A584u, true);
            goto MID_0_14;
        MID_0_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A4E0u, 1, true) + CPUTiming.FetchCycles(0x207A500u, 6, true);
            Recomp.NoteBlock(ctx, 0x207A4FEu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207A4FEu);
            // Record address = base + i*48, for example i=2 gives base+96; it is kept in R7 for
            // the later stores.
            ctx.R0 = 48u;
            uint eik = ctx.R4 * ctx.R0;
            ctx.R0 = eik;
            ctx.R7 = ctx.R5 + ctx.R0;
            uint eil = ctx.R7;
            // The add of zero and the zero move only copy R7 into R0 and clear R1, setting flags
            // as the original Thumb instructions did.
            uint eim = 0u;
            uint ein = eil + eim;
            ctx.C = ein < eil;
            ctx.V = ((int)((eil ^ ein) & (eim ^ ein)) < 0);
            ctx.R0 = ein;
            uint eio = 0u;
            ctx.N = (int)eio < 0;
            ctx.Z = eio == 0u;
            ctx.R1 = eio;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206A638u, true);
            ctx.R14 = 0x207A50Du;
            // The call is bracketed on the active-call stack. If it unwinds and this address
            // cannot resume here, the whole function returns at once.
            Recomp.PushActiveCall(0x207A50Cu);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207A50Cu)) return;
        RESUME_1_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A500u, 10, true) + CPUTiming.FetchCycles(0x207A520u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207A590u);
            // Table byte address = 0x21A4874 + 6*word[0x21A47F0+40] + i. For example, a row word
            // of 3 and i=2 give 0x21A4874+18+2 = 0x21A4888; the byte is sign-extended into R6.
            ctx.R0 = 0x21A47F0u;
            ctx.R1 = Loads.Word(ctx.R0 + 40u);
            ctx.R0 = 6u;
            ctx.R2 = ctx.R1;
            uint eip = ctx.R0 * ctx.R2;
            ctx.R2 = eip;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207A594u);
            ctx.R0 = 0x21A4874u;
            ctx.R0 = ctx.R0 + ctx.R4;
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            // The byte is compared with the locals rather than with immediates: first -3 from slot
            // 4.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            uint eiq = ctx.R6 - ctx.R0;
            ctx.Z = eiq == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207A532u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x207A520u, 3, true);
                // Next it is compared with -2 from slot 8.
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                uint eir = ctx.R6 - ctx.R0;
                ctx.Z = eir == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207A538u, true);
                    goto MID_0_3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x207A520u, 4, true);
                ctx.R0 = 0u;
                // ~0 is -1, the third sentinel.
                ctx.R0 = ~ctx.R0;
                uint eis = ctx.R6 - ctx.R0;
                ctx.Z = eis == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207A542u, true);
                    goto MID_0_4;
                }
                // Any other byte value, including every non-negative one, takes the general path.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x207A520u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207A560u, true);
                goto MID_0_8;
            }
        RESUME_2_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A520u, 3, true);
            // Case -3: field +36 of the record is zeroed and nothing else changes before i
            // advances.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R7 + 36u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207A582u, true);
            goto MID_0_13;
        MID_0_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A520u, 4, true) + CPUTiming.FetchCycles(0x207A540u, 1, true);
            // Case -2: R6 becomes the record address (the byte value is no longer needed), and the
            // value to store is slot 0, which is also -2.
            ctx.R0 = 48u;
            uint eit = ctx.R4 * ctx.R0;
            ctx.R0 = eit;
            ctx.R6 = ctx.R5 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207A54Cu, true);
            goto MID_0_5;
        MID_0_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A540u, 5, true);
            // Case -1: same as the -2 case, but the stored value is -1.
            ctx.R0 = 48u;
            uint eiu = ctx.R4 * ctx.R0;
            ctx.R0 = eiu;
            ctx.R6 = ctx.R5 + ctx.R0;
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
        MID_0_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A540u, 5, true);
            Memory.Write32(ctx.R6 + 36u, ctx.R0);
            uint eiv = ctx.R6;
            uint eiw = 0u;
            uint eix = eiv + eiw;
            ctx.C = eix < eiv;
            ctx.V = ((int)((eiv ^ eix) & (eiw ^ eix)) < 0);
            ctx.R0 = eix;
            uint eiy = 1u;
            ctx.N = (int)eiy < 0;
            ctx.Z = eiy == 0u;
            ctx.R1 = eiy;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206A638u, true);
            ctx.R14 = 0x207A557u;
            Recomp.PushActiveCall(0x207A556u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207A556u)) return;
        RESUME_6_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A540u, 3, true);
            uint eiz = ctx.R6;
            uint ejb = 0u;
            uint ejc = eiz + ejb;
            ctx.N = (int)ejc < 0;
            ctx.Z = ejc == 0u;
            ctx.C = ejc < eiz;
            ctx.V = ((int)((eiz ^ ejc) & (ejb ^ ejc)) < 0);
            ctx.R0 = ejc;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206BF90u, true);
            ctx.R14 = 0x207A55Du;
            Recomp.PushActiveCall(0x207A55Cu);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207A55Cu)) return;
        RESUME_7_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A540u, 2, true);
            // Flag value 1 is written at R0+16 below, where R0 is whatever FUN_0206BF90 left in
            // it.
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207A580u, true);
            goto MID_0_12;
        MID_0_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A560u, 6, true);
            ctx.R0 = 48u;
            uint ejd = ctx.R4 * ctx.R0;
            ctx.R0 = ejd;
            ctx.R7 = ctx.R5 + ctx.R0;
            uint eje = ctx.R6;
            uint ejf = 0u;
            uint ejg = eje + ejf;
            ctx.N = (int)ejg < 0;
            ctx.Z = ejg == 0u;
            ctx.C = ejg < eje;
            ctx.V = ((int)((eje ^ ejg) & (ejf ^ ejg)) < 0);
            ctx.R0 = ejg;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20793D8u, true);
            ctx.R14 = 0x207A56Du;
            Recomp.PushActiveCall(0x207A56Cu);
            Funcs.FUN_020793D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207A56Cu)) return;
        RESUME_9_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A560u, 6, true);
            // The result of FUN_020793D8 goes to field +32, and the raw byte to field +36, before
            // FUN_0206A638(record, 1) is called.
            Memory.Write32(ctx.R7 + 32u, ctx.R0);
            uint ejh = ctx.R7;
            uint eji = 0u;
            uint ejj = ejh + eji;
            ctx.C = ejj < ejh;
            ctx.V = ((int)((ejh ^ ejj) & (eji ^ ejj)) < 0);
            ctx.R0 = ejj;
            uint ejk = 1u;
            ctx.N = (int)ejk < 0;
            ctx.Z = ejk == 0u;
            ctx.R1 = ejk;
            Memory.Write32(ctx.R7 + 36u, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206A638u, true);
            // The return address carries bit 0 set so the callee returns in Thumb state.
            ctx.R14 = 0x207A579u;
            Recomp.PushActiveCall(0x207A578u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207A578u)) return;
        RESUME_10_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A560u, 3, true);
            uint ejl = ctx.R7;
            uint ejm = 0u;
            uint ejn = ejl + ejm;
            ctx.N = (int)ejn < 0;
            ctx.Z = ejn == 0u;
            ctx.C = ejn < ejl;
            ctx.V = ((int)((ejl ^ ejn) & (ejm ^ ejn)) < 0);
            ctx.R0 = ejn;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206BF90u, true);
            ctx.R14 = 0x207A57Fu;
            Recomp.PushActiveCall(0x207A57Eu);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207A57Eu)) return;
        RESUME_11_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A560u, 1, true);
            // The general path stores 0, not 1, at R0+16 after FUN_0206BF90 returns.
            ctx.R1 = 0u;
        MID_0_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A580u, 1, true);
            // Both the -2/-1 path and the general path end here, writing R1 at offset 16 of the
            // pointer left in R0.
            Memory.Write32(ctx.R0 + 16u, ctx.R1);
        MID_0_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207A580u, 1, true);
            // Every path, including the -3 case, falls through to increment i once per record.
            ctx.R4 = ctx.R4 + 1u;
        MID_0_14:
            uint ejs;
            while (true)
            {
                // The count is reloaded from memory on every pass, not cached, so a change to it
                // during the called functions takes effect on the next check.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x207A580u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207A598u);
                ctx.R0 = 0x21A4870u;
                ctx.R0 = Loads.Word(ctx.R0);
                uint ejo = ctx.R4;
                uint ejp = ctx.R0;
                uint ejq = ejo - ejp;
                ctx.N = (int)ejq < 0;
                ctx.Z = ejq == 0u;
                ctx.C = ejo >= ejp;
                ctx.V = ((int)((ejo ^ ejp) & (ejo ^ ejq)) < 0);
                // N != V after i - count is a signed less-than, so the loop continues while (int)i
                // < (int)count.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207A4FEu, true);
                    goto MID_0_0;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x207A580u, 1, true);
                uint r13_ejr = ctx.R13;
                uint sp_ejr = r13_ejr;
                // Pops the frame: R1–R7 get the saved words (R1–R3 being the sentinels) and the
                // saved LR becomes the branch target.
                ctx.R1 = (uint)Memory.Read32(sp_ejr + 0u);
                ctx.R2 = (uint)Memory.Read32(sp_ejr + 4u);
                ctx.R3 = (uint)Memory.Read32(sp_ejr + 8u);
                ctx.R4 = (uint)Memory.Read32(sp_ejr + 12u);
                ctx.R5 = (uint)Memory.Read32(sp_ejr + 16u);
                ctx.R6 = (uint)Memory.Read32(sp_ejr + 20u);
                ctx.R7 = (uint)Memory.Read32(sp_ejr + 24u);
                ejs = (uint)Memory.Read32(sp_ejr + 28u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_ejr, 8, false);
                ctx.R13 = r13_ejr + 0x20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(ejs, (ejs & 1u) != 0);
                // A pop back to the caller's return address ends the function normally, setting
                // the Thumb bit from bit 0 of the target.
                if ((ejs & ~1u) == __ret_eijk)
                {
                    goto RESUME_16_0;
                }
                uint ejt = ejs & ~1u;
                // A popped target that names a block of this function continues there; 0x207A584
                // is the loop check.
                switch (ejt)
                {
                    case 0x207A4FEu: goto MID_0_0;
                    case 0x207A532u: goto RESUME_2_0;
                    case 0x207A538u: goto MID_0_3;
                    case 0x207A542u: goto MID_0_4;
                    case 0x207A54Cu: goto MID_0_5;
                    case 0x207A560u: goto MID_0_8;
                    case 0x207A580u: goto MID_0_12;
                    case 0x207A582u: goto MID_0_13;
                    case 0x207A584u: continue;
                }
                break;
            }
            // The unsigned subtraction wraps for lower addresses, so only targets from 0x207A4E6
            // to 0x207A59B that are not block starts raise a jump error.
            if ((ejs & ~1u) - 0x207A4E6u < 0xB6u)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207A4E4", 0x207A58Cu, ejs);
            }
            // Any other target is run as an indirect jump, followed by a tail jump that connects
            // back to this function's own return address.
            uint exm0 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, ejs);
            LibRecomp.ARM9.Recomp.TailJump(ctx, exm0, __ret_eijk);
        RESUME_16_0:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ejs & 1u) << 5), 0xFF);
        }
    }
}
