/*
 * Sets up the object at R0 and returns the same pointer in R0. The pointer first goes to
 * FUN_020BEC78. Three fixed words are then written at offsets 0, 0x44 and 0x94, bit 0 of the
 * halfword at +0x24 is set, bits of the halfword at +0x12C are set and cleared, and the halfwords
 * at +0x12E and +0x130 are zeroed. The work ends with a call to FUN_020BEA10, whose arguments are
 * the object, 0x100, 0, a fixed address in R3 and the word read from 0x020FF9BC in the first stack
 * slot. R4 holds the object across both calls, and a resume label after each call lets an unwound
 * call re-enter there.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C23F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C23F0);
            // Entry LR with bit 0 cleared, used by the epilogue to recognise a plain return.
            uint _returnTarget23452784 = ctx.R14 & 0xFFFFFFFEu;

            // Resuming after an unwound call skips straight to the block that follows that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C23F8)) goto resume_bb_20c23f8_020c23f8_6_91;
                if (Recomp.TakePendingResume(0x020C246C)) goto resume_bb_20c246c_020c246c_32_143;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C23E0, 4, true);

            Recomp.NoteBlock(ctx, 0x020C23F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C23F0);

            // Pushes R2, R3, R4 and LR; the slot at SP+0 that held R2 is later overwritten with
            // the stack argument of FUN_020BEA10, and the pop reads whatever that slot then holds
            // back into R2.
            uint _sp_155 = ctx.R13;
            uint _t0025 = _sp_155 - 0x00000010u;
            Memory.Write32(_t0025 + 0x00000000u, ctx.R2);
            Memory.Write32(_t0025 + 0x00000004u, ctx.R3);
            Memory.Write32(_t0025 + 0x00000008u, ctx.R4);
            Memory.Write32(_t0025 + 0x0000000Cu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0025, 4, true);
            ctx.R13 = _sp_155 - 0x00000010u;
            { uint _lo_158 = ctx.R0; uint _ro_158 = 0x00000000u; uint _su_158 = _lo_158 + _ro_158; ctx.N = (int)_su_158 < 0; ctx.Z = _su_158 == 0; ctx.C = _su_158 < _lo_158; ctx.V = (int)((_lo_158 ^ _su_158) & (_ro_158 ^ _su_158)) < 0; ctx.R4 = _su_158; }
            // R4 = R0 + 0 keeps the object pointer (the flags it sets are not tested), and R0
            // still holds that pointer as the argument of FUN_020BEC78.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEC78, true);
            ctx.R14 = 0x020C23F9u;
        Recomp.PushActiveCall(0x020C23F8u);
        Funcs.FUN_020BEC78(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C23F8u)) return;

        resume_bb_20c23f8_020c23f8_6_91:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C23E0, 4, true) + CPUTiming.FetchCycles(0x020C2400, 16, true) + CPUTiming.FetchCycles(0x020C2420, 16, true) + CPUTiming.FetchCycles(0x020C2440, 16, true) + CPUTiming.FetchCycles(0x020C2460, 6, true);
            // Each ReadWordCycles charge covers a constant fetched from the literal pool at that
            // address, while the value itself is written inline below it.
            Scheduler.Cycles +=CPUTiming.ReadWordCycles(0x020C2470);
            ctx.R0 = 0x0210CCB4u;
            Scheduler.Cycles +=CPUTiming.ReadWordCycles(0x020C2474);
            ctx.R1 = 0x0210CD24u;
            Memory.Write32(ctx.R4 + 0x00000000u, ctx.R0);
            Scheduler.Cycles +=CPUTiming.ReadWordCycles(0x020C2478);
            ctx.R0 = 0x0210CCF8u;
            Memory.Write32(ctx.R4 + 0x00000044u, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x00000094u;
            Memory.Write32(ctx.R0 + 0x00000000u, ctx.R1);
            // Clearing bit 0 and then OR-ing in 1 leaves bit 0 of the halfword at +0x24 set,
            // whatever its old value, with the other bits kept.
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x00000024u);
            ctx.R0 = 0x00000001u;
            ctx.R1 = ctx.R1 & 0xFFFFFFFEu;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 0x00000024u, (ushort)(ctx.R0 & 0xFFFFu));
            // 0x4B << 2 = 0x12C, the offset of the halfword that the read-modify-write steps below
            // change; each step reads it again, so every change builds on the one before.
            ctx.R0 = 0x0000004Bu;
            ctx.R0 = ctx.R0 << 2;
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R0);
            // Sets bit 4, then bit 5, of the halfword at +0x12C.
            ctx.R1 = 0x00000010u;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)(ctx.R1 & 0xFFFFu));
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R0);
            ctx.R1 = 0x00000020u;
            ctx.R2 = ctx.R2 | ctx.R1;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)(ctx.R2 & 0xFFFFu));
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R0);
            ctx.R2 = 0x000000C0u;
            // R1 becomes 0x20 + 0xE0 = 0x100 and is not changed again before the call, so it
            // reaches FUN_020BEA10 as its second argument.
            ctx.R1 = ctx.R1 + 0x000000E0u;
            // Clears bits 6 and 7; the next steps clear bits 8 to 11, then bit 3, bit 1 and bit 2,
            // in that order.
            ctx.R3 = ctx.R3 & 0xFFFFFF3Fu;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)(ctx.R3 & 0xFFFFu));
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R0);
            Scheduler.Cycles +=CPUTiming.ReadWordCycles(0x020C247C);
            ctx.R2 = 0xFFFFF0FFu;
            ctx.R2 = ctx.R2 & ctx.R3;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)(ctx.R2 & 0xFFFFu));
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R0);
            ctx.R2 = 0x00000008u;
            ctx.R3 = ctx.R3 & 0xFFFFFFF7u;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)(ctx.R3 & 0xFFFFu));
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R0);
            ctx.R2 = 0x00000002u;
            ctx.R3 = ctx.R3 & 0xFFFFFFFDu;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)(ctx.R3 & 0xFFFFu));
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R0);
            ctx.R2 = 0x00000004u;
            ctx.R3 = ctx.R3 & 0xFFFFFFFBu;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)(ctx.R3 & 0xFFFFu));
            // Writes 0 to the halfword at +0x130, reads it back and copies it to +0x12E, so both
            // end as zero; R2 stays 0 as the third argument.
            ctx.R3 = ctx.R0 + 0x00000004u;
            ctx.R2 = 0x00000000u;
            Memory.Write16(ctx.R4 + ctx.R3, (ushort)(ctx.R2 & 0xFFFFu));
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R3);
            ctx.R0 = ctx.R0 + 0x00000002u;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)(ctx.R3 & 0xFFFFu));
            Scheduler.Cycles +=CPUTiming.ReadWordCycles(0x020C2480);
            // The word loaded from 0x020FF9BC goes into SP+0, the first stack argument of
            // FUN_020BEA10, while R3 holds 0x020F8FB4 as the fourth register argument.
            ctx.R0 = 0x020FF9BCu;
            Scheduler.Cycles +=CPUTiming.ReadWordCycles(0x020C2484);
            ctx.R3 = 0x020F8FB4u;
            ctx.R0 = Loads.Word(ctx.R0 + 0x00000000u);
            Memory.Write32(ctx.R13 + 0x00000000u, ctx.R0);
            { uint _lo_354 = ctx.R4; uint _ro_354 = 0x00000000u; uint _su_354 = _lo_354 + _ro_354; ctx.N = (int)_su_354 < 0; ctx.Z = _su_354 == 0; ctx.C = _su_354 < _lo_354; ctx.V = (int)((_lo_354 ^ _su_354) & (_ro_354 ^ _su_354)) < 0; ctx.R0 = _su_354; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEA10, true);
            // Bit 0 of the return address marks a Thumb return; if the call unwinds with no resume
            // point here, this function returns at once.
            ctx.R14 = 0x020C246Du;
        Recomp.PushActiveCall(0x020C246Cu);
        Funcs.FUN_020BEA10(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C246Cu)) return;

        resume_bb_20c246c_020c246c_32_143:
            Scheduler.Cycles +=1 + CPUTiming.FetchCycles(0x020C2460, 2, true);
            { uint _lo_371 = ctx.R4; uint _ro_371 = 0x00000000u; uint _su_371 = _lo_371 + _ro_371; ctx.N = (int)_su_371 < 0; ctx.Z = _su_371 == 0; ctx.C = _su_371 < _lo_371; ctx.V = (int)((_lo_371 ^ _su_371) & (_ro_371 ^ _su_371)) < 0; ctx.R0 = _su_371; }
            // R0 was set back to the object pointer just before (flags set but not tested), so the
            // caller gets back the pointer it passed; this pops R2, R3, R4 and LR and frees the 16
            // bytes.
            uint _old_sp_374 = ctx.R13;
            uint _loadBase_374 = _old_sp_374;
            ctx.R2 = Memory.Read32(_loadBase_374 + 0x00000000u);
            ctx.R3 = Memory.Read32(_loadBase_374 + 0x00000004u);
            ctx.R4 = Memory.Read32(_loadBase_374 + 0x00000008u);
            uint _retFromList_374 = Memory.Read32(_loadBase_374 + 0x0000000Cu);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_loadBase_374, 4, false);
            ctx.R13 = _old_sp_374 + 0x00000010u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retFromList_374, (_retFromList_374 & 1u) != 0u);
            // On a normal return, the T bit is taken from bit 0 of the return address.
            if ((_retFromList_374 & 0xFFFFFFFEu) == _returnTarget23452784) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retFromList_374 & 0x00000001u) << 5), 0x000000FF); return; }
            // A return address other than the entry target that lies inside this function's range
            // raises a jump error, and any other address leaves as an indirect jump followed by a
            // tail jump toward the entry return target.
            uint _indirectTarget_374 = _retFromList_374 & 0xFFFFFFFEu;
            if (_indirectTarget_374 >= 0x020C23F2u && _indirectTarget_374 <= 0x020C2487u) throw Recomp.JumpError("FUN_020C23F0", 0x020C246Eu, _retFromList_374);
            uint _rTargetCopy_374 = ctx.R14;
            Recomp.IndirectJump(ctx, _retFromList_374);
            Recomp.TailJump(ctx, _rTargetCopy_374, _returnTarget23452784);
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retFromList_374 & 0x00000001u) << 5), 0x000000FF);
        }
    }
}
