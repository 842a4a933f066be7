/*
 * Three ARM9 routines that run against the shared register context ctx, the emulated memory and
 * the scheduler's cycle counter, charging fetch, load and branch costs as they go. Each routine
 * follows the same frame: note its entry, resume at a saved call-return site if a resume is
 * pending, run events once the cycle count reaches the next event, do its work, then return
 * through the link register and set CPSR's Thumb bit from that address. The first routine fills
 * fields of a 48-byte entry chosen by the word at 0x021A47F0+108 and calls three helpers between
 * the writes. The second maps a code in R0 to a value and, for some codes, appends a 16-byte
 * record indexed by R1. The third writes 0x6E at 0x021A47F0+80, then stores 0, 1 or 2 at +60
 * depending on R0 and the word at +112, and returns that same value.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Pushes R3–R7 and LR, then, with R4 = 0x021A47F0 and R5 = 0x0219E200, works on the
        /// 48-byte entries in the array whose base is the word at R5: entry n+1 (n being the word
        /// at R4+108) is passed to FUN_0206BF14, gets fields at +20..+32, and is passed to
        /// FUN_0206A638; entry n then gets two words from a 36-byte record and is passed to
        /// FUN_0206A638.
        /// </summary>
        public static void FUN_02080B0C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02080B0Cu);
            // The caller's return address with the Thumb bit cleared; the exit code compares the
            // popped LR against it to tell a plain return from a jump elsewhere.
            uint _unwindReturn = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry with a resume pending, control goes straight to the matching call-return
            // label, skipping the prologue and the stack push, so the saved registers and SP must
            // still be as the earlier run left them.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02080B28u))
                    goto L_02080B28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02080B5Cu))
                    goto L_02080B5C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02080B7Cu))
                    goto L_02080B7C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02080BB6u))
                    goto L_02080BB6;
            }
            // Fetch cost is charged per 32-byte-aligned code region; this first straight run spans
            // the regions at 0x02080B00 and 0x02080B20.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080B00u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080B20u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02080B0Cu);
            // Events are serviced only at block entry, after the cycles for the block have been
            // added.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02080B0Cu);
            uint _sp = ctx.R13;
            // Six words (R3–R7, LR) go below SP, lowest register at the lowest address; the
            // epilogue pops them in the same order from the same 24 bytes.
            uint _ta = _sp - 24u;
            NTRModern.ARM9.Memory.Write32(_ta, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_ta + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_ta + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_ta + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_ta + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(_ta + 20, ctx.R14);
            // Subtracted, not added: it lowers the charge for the six consecutive stack writes.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_ta, 6, true);
            ctx.R13 = _sp - 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02080BB8u);
            // Both bases are loaded from the literal pool, so each costs one word read; R4, R5 and
            // R6 keep their values across all three calls because they are restored by the
            // callees' own push and pop convention.
            ctx.R4 = 0x021A47F0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02080BBCu);
            ctx.R5 = 0x0219E200u;
            // Address of entry n+1: for n = 2 the offset is 3*48 = 144, so R0 = word[0x0219E200] +
            // 144.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108u);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R0 += 1u;
            ctx.R6 = 0x00000030u;
            ctx.R1 = ctx.R0;
            uint _t6 = ctx.R6 * ctx.R1;
            ctx.R1 = _t6;
            uint _t2 = ctx.R2;
            uint _t3 = ctx.R1;
            uint _t4 = _t2 + _t3;
            // Flags come from the add only; Z and N are then set from the 0xFF move, which follows
            // the flag-setting Thumb forms.
            ctx.C = _t4 < _t2;
            ctx.V = (int)((_t2 ^ _t4) & (_t3 ^ _t4)) < 0;
            ctx.R0 = _t4;
            ctx.R1 = 0x00000001u;
            uint _t5 = 0x000000FFu;
            ctx.N = (int)_t5 < 0;
            ctx.Z = _t5 == 0;
            ctx.R2 = _t5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206BF14u, true);
            // Return address with bit 0 set, so the callee's return keeps the caller in Thumb
            // state.
            ctx.R14 = 0x02080B29u;
            // The pushed address is the label after the call; it is the site a later resume or
            // unwind can return to.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02080B28u);
            Funcs.FUN_0206BF14(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress and it can't stop at this return site, the rest of the
            // body is abandoned and the stacked registers are left unpopped.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02080B28u))
                return;
        L_02080B28:
            ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080B20u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080B40u, 14, true);
            // The entry address is rebuilt from memory before each store because the callee may
            // change R0–R3 and the word at R4+108 or the array base.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R2 += 1u;
            ctx.R3 = ctx.R2;
            uint _t7 = ctx.R6 * ctx.R3;
            ctx.R3 = _t7;
            ctx.R1 = 0x0000000Au;
            ctx.R0 += ctx.R3;
            // Stores 10 at entry n+1 field +20; the next two blocks store 0x95 at +24 and 0 at +28
            // the same way.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 20, ctx.R1);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R2 += 1u;
            ctx.R3 = ctx.R2;
            uint _t8 = ctx.R6 * ctx.R3;
            ctx.R3 = _t8;
            ctx.R1 = 0x00000095u;
            ctx.R0 += ctx.R3;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 24, ctx.R1);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R2 += 1u;
            ctx.R3 = ctx.R2;
            uint _t9 = ctx.R6 * ctx.R3;
            ctx.R3 = _t9;
            ctx.R1 = 0x00000000u;
            uint _t10 = ctx.R0;
            uint _t11 = ctx.R3;
            uint _t12 = _t10 + _t11;
            ctx.N = (int)_t12 < 0;
            ctx.Z = _t12 == 0;
            ctx.C = _t12 < _t10;
            ctx.V = (int)((_t10 ^ _t12) & (_t11 ^ _t12)) < 0;
            ctx.R0 = _t12;
            // R0 stays the entry address and R1 stays 0, which are the arguments passed to
            // FUN_02075834.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 28, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075834u, true);
            ctx.R14 = 0x02080B5Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02080B5Cu);
            Funcs.FUN_02075834(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02080B5Cu))
                return;
        L_02080B5C:
            ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080B40u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080B60u, 14, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R2 += 1u;
            ctx.R3 = ctx.R2;
            uint _t13 = ctx.R6 * ctx.R3;
            ctx.R3 = _t13;
            ctx.R1 += ctx.R3;
            // R0 here is FUN_02075834's result, saved into field +32 of entry n+1.
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 32, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108u);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R0 += 1u;
            ctx.R1 = ctx.R0;
            uint _t14 = ctx.R6 * ctx.R1;
            ctx.R1 = _t14;
            uint _t15 = ctx.R2;
            uint _t16 = ctx.R1;
            uint _t17 = _t15 + _t16;
            ctx.C = _t17 < _t15;
            ctx.V = (int)((_t15 ^ _t17) & (_t16 ^ _t17)) < 0;
            ctx.R0 = _t17;
            // FUN_0206A638 is called with R0 = entry n+1 and R1 = 1.
            uint _t18 = 0x00000001u;
            ctx.N = (int)_t18 < 0;
            ctx.Z = _t18 == 0;
            ctx.R1 = _t18;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x02080B7Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02080B7Cu);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02080B7Cu))
                return;
        L_02080B7C:
            ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080B60u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080B80u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080BA0u, 11, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02080BC0u);
            ctx.R0 = 0x0219F7B4u;
            // The byte at 0x0219F7B4 selects a 36-byte record; R7 caches the array base for the
            // first of the two stores below.
            ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0);
            ctx.R0 = 0x00000024u;
            ctx.R3 = ctx.R1;
            // Record offset: a byte of 3 gives R3 = 108, so the words read are at 0x02106178 and
            // 0x0210617C (the table base plus 4).
            uint _t19 = ctx.R0 * ctx.R3;
            ctx.R3 = _t19;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02080BC4u);
            ctx.R0 = 0x0210610Cu;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R3);
            // No +1 here: these writes go to entry n itself, offset n*48, fields +24 and +28.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108u);
            ctx.R1 = ctx.R0;
            uint _t20 = ctx.R6 * ctx.R1;
            ctx.R1 = _t20;
            ctx.R0 = ctx.R7 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 24, ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02080BC8u);
            // The second table word is at the same record offset from a base 4 higher, so the
            // record's words 0 and 1 land in fields +24 and +28.
            ctx.R0 = 0x02106110u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R3);
            ctx.R2 = ctx.R1;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            uint _t21 = ctx.R6 * ctx.R2;
            ctx.R2 = _t21;
            ctx.R1 = ctx.R3 + ctx.R2;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 28, ctx.R0);
            // FUN_0206A638 is called again, this time with R0 = entry n and R1 = 1.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108u);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R1 = ctx.R0;
            uint _t22 = ctx.R6 * ctx.R1;
            ctx.R1 = _t22;
            uint _t23 = ctx.R2;
            uint _t24 = ctx.R1;
            uint _t25 = _t23 + _t24;
            ctx.C = _t25 < _t23;
            ctx.V = (int)((_t23 ^ _t25) & (_t24 ^ _t25)) < 0;
            ctx.R0 = _t25;
            uint _t26 = 0x00000001u;
            ctx.N = (int)_t26 < 0;
            ctx.Z = _t26 == 0;
            ctx.R1 = _t26;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x02080BB7u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02080BB6u);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02080BB6u))
                return;
        L_02080BB6:
            ;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080BA0u, 1, true);
            // Pops R3–R7 and the saved LR from the 24 bytes pushed in the prologue, then releases
            // them by adding 24 to SP.
            uint _s0 = ctx.R13;
            uint _t27 = _s0;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_t27);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_t27 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_t27 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_t27 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_t27 + 16);
            uint _t28 = NTRModern.ARM9.Memory.Read32(_t27 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_t27, 6, false);
            ctx.R13 = _s0 + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t28, (_t28 & 1u) != 0);
            // A popped address that matches the entry LR is a plain return; any other value is
            // followed as a jump.
            if ((_t28 & 0xFFFFFFFEu) != _unwindReturn)
            {
                // Targets inside this routine's own range [0x02080B0E, 0x02080BCC) have no label
                // to go to and are reported as an error.
                if ((_t28 & 0xFFFFFFFEu) - 0x02080B0Eu < 190)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02080B0C", 0x02080BB6u, _t28);
                uint _return = ctx.R14;
                // Leaves through the jump target and then hands control back toward the entry
                // return address.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _t28);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _return, _unwindReturn);
            }
            // Sets CPSR bit 5 (T) from the return address's low bit, so the caller resumes in the
            // instruction set its return address names.
            ctx.WriteCPSR(((ctx.CPSR) & 0xFFFFFFDFu) | ((((_t28) & 1u)) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Returns in R0 the value of R1, plus one if a record was written. R0 - 9 picks one of
        /// seven entries in a byte table of branch offsets; four of the targets set R2 to
        /// 0x40–0x43, three of them only when R1 is at least 1, and a non-zero R2 writes a 16-byte
        /// record at 0x021A4A08 + R1*16.
        /// </summary>
        public static void FUN_02080BCC(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02080BCCu);
            // Used at the exit loop to tell a return to the caller from a jump back into this
            // routine.
            uint _unwindReturn = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02080BE8u))
                    goto L_02080BE8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02080BF0u))
                    goto L_02080BF0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02080BF8u))
                    goto L_02080BF8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02080C00u))
                    goto L_02080C00;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02080C02u))
                    goto L_02080C02;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02080C1Au))
                    goto L_02080C1A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080BC0u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02080BCCu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02080BCCu);
            // R2 = 0 is the default meaning "write nothing"; every path that doesn't set R2
            // reaches the store check with it still zero.
            ctx.R0 = ctx.R0 - 0x09u;
            ctx.R2 = 0x00000000u;
            uint _t4 = ctx.R0;
            uint _t5 = 0x00000006u;
            uint _t6 = _t4 - _t5;
            ctx.Z = _t6 == 0;
            ctx.C = _t4 >= _t5;
            // Unsigned higher-than test, so codes below 9 also take it: R0 = 5 gives 5 - 9 =
            // 0xFFFFFFFC, which exceeds 6, and the routine returns R1 unchanged.
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02080C02u, true);
                goto L_02080C02;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080BC0u, 6, true);
            // Index 0..6 reads the byte at 0x02080BE0 + index, inside this routine's own code
            // area.
            ctx.R0 = ctx.R0 + 0x02080BDAu;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            // The shift pair sign-extends the low 16 bits; a byte read is at most 255, so the
            // value is unchanged.
            ctx.R0 = (uint)(((int)ctx.R0) >> 16);
            uint _t2 = 0x02080BE2u + ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t2, true);
            // The computed target must be one of the five labels; any other value throws a switch
            // error.
            switch (_t2 & 0xFFFFFFFEu)
            {
                case 0x02080BE8:
                    goto L_02080BE8;
                case 0x02080BF0:
                    goto L_02080BF0;
                case 0x02080BF8:
                    goto L_02080BF8;
                case 0x02080C00:
                    goto L_02080C00;
                case 0x02080C02:
                    goto L_02080C02;
            }
            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_02080BCC", 0x02080BDEu, _t2);
        L_02080BE8:
            ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080BE0u, 2, true);
            // Signed less-than test (N != V): for R1 <= 0 the branch skips to the store check with
            // R2 still 0, so no record is written.
            uint _t29 = ctx.R1;
            uint _t30 = 0x00000001u;
            uint _t31 = _t29 - _t30;
            ctx.N = (int)_t31 < 0;
            ctx.V = (int)((_t29 ^ _t30) & (_t29 ^ _t31)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02080C02u, true);
                goto L_02080C02;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080BE0u, 2, true);
            // The two following blocks do the same test and set 0x41 and 0x42.
            ctx.R2 = 0x00000040u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02080C02u, true);
            goto L_02080C02;
        L_02080BF0:
            ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080BE0u, 2, true);
            uint _t33 = ctx.R1;
            uint _t34 = 0x00000001u;
            uint _t35 = _t33 - _t34;
            ctx.N = (int)_t35 < 0;
            ctx.V = (int)((_t33 ^ _t34) & (_t33 ^ _t35)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02080C02u, true);
                goto L_02080C02;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080BE0u, 2, true);
            ctx.R2 = 0x00000041u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02080C02u, true);
            goto L_02080C02;
        L_02080BF8:
            ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080BE0u, 2, true);
            uint _t38 = ctx.R1;
            uint _t39 = 0x00000001u;
            uint _t40 = _t38 - _t39;
            ctx.N = (int)_t40 < 0;
            ctx.V = (int)((_t38 ^ _t39) & (_t38 ^ _t40)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02080C02u, true);
                goto L_02080C02;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080BE0u, 2, true);
            ctx.R2 = 0x00000042u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02080C02u, true);
            goto L_02080C02;
        L_02080C00:
            ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080C00u, 1, true);
            // Sets 0x43 with no R1 test and falls straight into the store check.
            ctx.R2 = 0x00000043u;
        L_02080C02:
            ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080C00u, 2, true);
            uint _t41 = ctx.R2;
            ctx.Z = _t41 == 0;
            // Z set means no value was chosen and the record write and R1 increment are skipped.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02080C1Au, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080C00u, 10, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02080C20u);
                ctx.R0 = 0x021A4A08u;
                // Record offset is R1*16: for R1 = 2 and R2 = 0x41, 0x41 goes to 0x021A4A28, 0 to
                // 0x021A4A2C and 3 to 0x021A4A30.
                ctx.R3 = ctx.R1 << 4;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R3, ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02080C24u);
                ctx.R0 = 0x021A4A0Cu;
                ctx.R2 = 0x00000000u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R3, ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02080C28u);
                ctx.R0 = 0x021A4A10u;
                ctx.R2 = 0x00000003u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R3, ctx.R2);
                // R1 advances only after a record is written, so the returned value is the next
                // free index.
                ctx.R1 = ctx.R1 + 1u;
            }
        L_02080C1A:
            ;
            uint _t22;
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080C00u, 2, true);
                // The add of zero copies R1 into R0 and sets all four flags from it; this copy is
                // the return value.
                uint _t19 = ctx.R1;
                uint _t20 = 0x00000000u;
                uint _t21 = _t19 + _t20;
                ctx.N = (int)_t21 < 0;
                ctx.Z = _t21 == 0;
                ctx.C = _t21 < _t19;
                ctx.V = (int)((_t19 ^ _t21) & (_t20 ^ _t21)) < 0;
                ctx.R0 = _t21;
                _t22 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t22, (_t22 & 1u) != 0);
                // A return to the entry LR leaves the loop; other targets inside the routine
                // re-enter at their label.
                if ((_t22 & 0xFFFFFFFEu) == _unwindReturn)
                    goto L_02080C2A;
                // A target of the exit block itself repeats the loop, which re-copies R1 and
                // branches through LR again.
                switch (_t22 & 0xFFFFFFFEu)
                {
                    case 0x02080BE8:
                        goto L_02080BE8;
                    case 0x02080BF0:
                        goto L_02080BF0;
                    case 0x02080BF8:
                        goto L_02080BF8;
                    case 0x02080C00:
                        goto L_02080C00;
                    case 0x02080C02:
                        goto L_02080C02;
                }
            }
            while ((_t22 & 0xFFFFFFFEu) == 0x02080C1Au);
            // In-range targets that match no label, within [0x02080BCE, 0x02080C2C), are errors;
            // anything outside is followed as an indirect jump.
            if ((_t22 & 0xFFFFFFFEu) - 0x02080BCEu < 94)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02080BCC", 0x02080C1Cu, _t22);
            uint _return = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _t22);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _return, _unwindReturn);
        L_02080C2A:
            ;
            // Bit 0 of LR picks the instruction set the caller resumes in.
            ctx.WriteCPSR(((ctx.CPSR) & 0xFFFFFFDFu) | ((((ctx.R14) & 1u)) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Uses R1 = 0x021A47F0 throughout and leaves it there on return; R0 = 0 stores 0 at +60,
        /// otherwise the word at +112 decides between 1 (zero) and 2 (non-zero).
        /// </summary>
        public static void FUN_02080C2C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02080C2Cu);
            uint _unwindReturn = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02080C3Cu))
                    goto L_02080C3C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02080C48u))
                    goto L_02080C48;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080C20u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02080C2Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02080C2Cu);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02080C50u);
            ctx.R1 = 0x021A47F0u;
            ctx.R2 = 0x0000006Eu;
            // Written on every path before R0 is tested.
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 80, ctx.R2);
            uint _t0 = ctx.R0;
            uint _t1 = 0x00000000u;
            uint _t2 = _t0 - _t1;
            ctx.Z = _t2 == 0;
            ctx.C = _t0 >= _t1;
            ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _t2)) < 0;
            // A non-zero argument moves on to the test of the word at +112.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02080C3Cu, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080C20u, 3, true);
                // R0 is both the value stored at +60 and the routine's return value.
                ctx.R0 = 0x00000000u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 60, ctx.R0);
                uint _t8 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t8, (_t8 & 1u) != 0);
                // A return address other than the entry LR re-enters at one of the two labels or
                // is handled as a jump.
                if ((_t8 & 0xFFFFFFFEu) != _unwindReturn)
                {
                    switch (_t8 & 0xFFFFFFFEu)
                    {
                        case 0x02080C3C:
                            goto L_02080C3C;
                        case 0x02080C48:
                            goto L_02080C48;
                    }
                    // Targets in [0x02080C2E, 0x02080C54) with no label throw; ones outside it are
                    // followed as indirect jumps.
                    if ((_t8 & 0xFFFFFFFEu) - 0x02080C2Eu < 38)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02080C2C", 0x02080C3Au, _t8);
                    uint _return0 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _t8);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _return0, _unwindReturn);
                }
                ctx.WriteCPSR(((ctx.CPSR) & 0xFFFFFFDFu) | ((((ctx.R14) & 1u)) << 5), 0xFF);
                return;
            }
        L_02080C3C:
            ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080C20u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080C40u, 1, true);
            // Word at base+112 chooses between state 1 (zero) and state 2 (non-zero).
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 112u);
            uint _t9 = ctx.R0;
            uint _t10 = 0x00000000u;
            uint _t11 = _t9 - _t10;
            ctx.Z = _t11 == 0;
            ctx.C = _t9 >= _t10;
            ctx.V = (int)((_t9 ^ _t10) & (_t9 ^ _t11)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02080C48u, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080C40u, 3, true);
                ctx.R0 = 0x00000001u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                // Same exit handling as the R0 == 0 path, but with 1 stored and returned.
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 60, ctx.R0);
                uint _t17 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t17, (_t17 & 1u) != 0);
                if ((_t17 & 0xFFFFFFFEu) != _unwindReturn)
                {
                    switch (_t17 & 0xFFFFFFFEu)
                    {
                        case 0x02080C3C:
                            goto L_02080C3C;
                        case 0x02080C48:
                            goto L_02080C48;
                    }
                    if ((_t17 & 0xFFFFFFFEu) - 0x02080C2Eu < 38)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02080C2C", 0x02080C46u, _t17);
                    uint _return1 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _t17);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _return1, _unwindReturn);
                }
                ctx.WriteCPSR(((ctx.CPSR) & 0xFFFFFFDFu) | ((((ctx.R14) & 1u)) << 5), 0xFF);
                return;
            }
        L_02080C48:
            ;
            uint _t14;
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02080C40u, 3, true);
                // State 2: stored at base+60 and returned in R0.
                ctx.R0 = 0x00000002u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 60, ctx.R0);
                _t14 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_t14, (_t14 & 1u) != 0);
                if ((_t14 & 0xFFFFFFFEu) == _unwindReturn)
                    goto L_02080C72;
                // Only the +112 test label is listed here; a target equal to this block repeats
                // the loop, which writes 2 again.
                switch (_t14 & 0xFFFFFFFEu)
                {
                    case 0x02080C3C:
                        goto L_02080C3C;
                }
            }
            while ((_t14 & 0xFFFFFFFEu) == 0x02080C48u);
            // Same range check as the other exits before any indirect jump.
            if ((_t14 & 0xFFFFFFFEu) - 0x02080C2Eu < 38)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02080C2C", 0x02080C4Cu, _t14);
            uint _return = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _t14);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _return, _unwindReturn);
        L_02080C72:
            ;
            // The plain return, taken when LR equals the value seen at entry.
            ctx.WriteCPSR(((ctx.CPSR) & 0xFFFFFFDFu) | ((((ctx.R14) & 1u)) << 5), 0xFF);
            return;
        }
    }
}
