/*
 * Runs one ARM9 guest routine against the register context ctx, the emulated Memory and the
 * Scheduler cycle counter. It saves R1–R7 and R14 in a 32-byte stack frame, makes a series of
 * calls into other Funcs routines (some of them conditional), runs three 15-pass loops over
 * indexed records, and then restores the frame. Control can enter at the top or, when a resume is
 * pending, at the label just after one of the calls, so a call cut short by unwinding can continue
 * from there. Each block adds its fetch cycles, and the entry and every loop head hand control to
 * HandleEvents once Cycles reaches NextEvent. Two frame words double as locals: the word at R13 is
 * overwritten with 0, and the word at R13+4 may be handed to FUN_02067E24 and is later polled
 * until it reads zero.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02067CD0(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33979600);
            // The caller's return address, with bit 0 cleared, is kept so the epilogue can tell a
            // plain return from a popped address that must be dispatched as a jump.
            uint _current_func = ctx.R14 & ~1u;
            // Each resume address equals its label written in decimal. For example, 33979608 is
            // 0x02067CD8, the point right after the first call. If no listed address matches,
            // execution falls through to the normal entry below.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979608)) goto LAB_02067cd8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979618)) goto LAB_02067cea;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979622)) goto LAB_02067cee;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979630)) goto LAB_02067cf6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979640)) goto LAB_02067d00;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979644)) goto LAB_02067d04;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979650)) goto LAB_02067d0a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979656)) goto LAB_02067d10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979674)) goto LAB_02067d1a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979684)) goto LAB_02067d24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979698)) goto LAB_02067d32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979710)) goto LAB_02067d3e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979712)) goto LAB_02067d40;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979716)) goto LAB_02067d44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979734)) goto LAB_02067d56;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979740)) goto LAB_02067d5c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979764)) goto LAB_02067d74;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979768)) goto LAB_02067d78;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979796)) goto LAB_02067d94;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979806)) goto LAB_02067d9e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979810)) goto LAB_02067da2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979828)) goto LAB_02067db4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979830)) goto LAB_02067db6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979834)) goto LAB_02067dba;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979850)) goto LAB_02067dca;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979854)) goto LAB_02067dce;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979862)) goto LAB_02067dd6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33979882)) goto LAB_02067dea;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33979584, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33979600);
            // Events are serviced only at block entries such as this one, so a long stretch
            // without these checks delays scheduled work.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33979600);
            }
            // The frame holds eight words (R1–R7 and R14, 0x20 bytes), stored upward from
            // R13-0x20. The epilogue reloads them from the same offsets, so the slot order here
            // and there must match.
            uint puVar6 = ctx.R13;
            uint _addr = puVar6 - 0x20;
            Memory.Write32(_addr + 0x0, ctx.R1);
            Memory.Write32(_addr + 0x4, ctx.R2);
            Memory.Write32(_addr + 0x8, ctx.R3);
            Memory.Write32(_addr + 0xc, ctx.R4);
            Memory.Write32(_addr + 0x10, ctx.R5);
            Memory.Write32(_addr + 0x14, ctx.R6);
            Memory.Write32(_addr + 0x18, ctx.R7);
            Memory.Write32(_addr + 0x1c, ctx.R14);
            // The eight stores are sequential, so the amount SequentialSaving returns for eight
            // words at _addr is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8, true);
            // R13 is lowered only after all eight stores. From here on, R13+0 and R13+4 address
            // the slots that held R1 and R2.
            ctx.R13 = puVar6 - 0x20;
            // Constants loaded into registers, as here, are charged a word read at a literal
            // address near the end of the routine.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979892);
            ctx.R0 = 0x2062bfd;
            Scheduler.Cycles += CPUTiming.JumpCycles(33959064, true);
            // The return address is the following label plus one. PushActiveCall and TryResumeAt
            // use the value without that bit.
            ctx.R14 = 33979609;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979608);
            Funcs.FUN_02062C98(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If unwinding is in progress and this frame cannot resume at the address after the
            // call, the routine returns at once and lets the unwind continue upward. If it can
            // resume, execution goes on at the next label.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979608)) return;
        LAB_02067cd8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979584, 4, true) + CPUTiming.FetchCycles(33979616, 1, true);
            // R0, R1 and R2 become 0, 3 and 0 before the call. The N and Z writes match a
            // flag-setting move of 0, so Z ends set and N clear.
            ctx.R0 = 0;
            ctx.R1 = 3;
            uint uVar5 = 0;
            ctx.N = (int)uVar5 < 0;
            ctx.Z = uVar5 == 0;
            ctx.R2 = uVar5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680, true);
            ctx.R14 = 33979619;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979618);
            Funcs.FUN_02024700(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979618)) return;
        LAB_02067cea:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979616, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33979132, true);
            ctx.R14 = 33979623;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979622);
            Funcs.FUN_02067AFC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979622)) return;
        LAB_02067cee:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979616, 4, true);
            // R0 and R1 are both 0 for FUN_02067E4C.
            ctx.R0 = 0;
            uint uVar4 = 0;
            ctx.N = (int)uVar4 < 0;
            ctx.Z = uVar4 == 0;
            ctx.R1 = uVar4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33979980, true);
            ctx.R14 = 33979631;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979630);
            Funcs.FUN_02067E4C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979630)) return;
        LAB_02067cf6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979616, 2, true);
            // The value FUN_02067E4C returns in R0 is compared with 0. Only a nonzero result leads
            // to the FUN_02067E24 call.
            uint uVar9 = ctx.R0;
            uint uVar10 = 0;
            uint uVar11 = uVar9 - uVar10;
            ctx.N = (int)uVar11 < 0;
            ctx.Z = uVar11 == 0;
            ctx.C = uVar10 <= uVar9;
            ctx.V = (int)((uVar9 ^ uVar10) & (uVar9 ^ uVar11)) < 0;

            if ((ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33979640, true);
                goto LAB_02067d00;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33979616, 3, true);
            // R1 points at the frame word at R13+4, the slot that held R2. FUN_02067E24 receives
            // that address, and the polling loop at LAB_02067dba later reads the same word.
            ctx.R1 = ctx.R13 + 0x4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33979940, true);
            ctx.R14 = 33979641;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979640);
            Funcs.FUN_02067E24(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979640)) return;

        LAB_02067d00:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979616, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33945540, true);
            ctx.R14 = 33979645;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979644);
            Funcs.FUN_0205F7C4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979644)) return;
        LAB_02067d04:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979616, 2, true) + CPUTiming.FetchCycles(33979648, 1, true);
            // R0 = 1 for FUN_0205F034.
            uint uVar3 = 1;
            ctx.N = (int)uVar3 < 0;
            ctx.Z = uVar3 == 0;
            ctx.R0 = uVar3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33943604, true);
            ctx.R14 = 33979651;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979650);
            Funcs.FUN_0205F034(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979650)) return;
        LAB_02067d0a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979648, 3, true);
            // R5 counts from 0 to 14 over a table of 15 words at 35242664. R6 stays 0 and is
            // passed as R1 and R2 on every call in this loop.
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979896);
            ctx.R4 = 35242664;
            ctx.R6 = ctx.R5;
        LAB_02067d10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979648, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33979656);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33979656);
            }

            // The entry is read at R4 + R5*4. For example, R5 = 3 reads the word at offset 12.
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            uint uVar21 = ctx.R0;
            ctx.Z = uVar21 == 0;
            // A zero entry skips the call and goes straight to the counter step.
            if ((ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33979674, true);
                goto LAB_02067d1a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33979648, 5, true);
            // For a nonzero entry, the word at its address is read as a pointer, and the word 0x30
            // past that pointer becomes the call target. R0 keeps the entry itself.
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R6;
            ctx.R3 = Loads.Word(ctx.R3 + 0x30);
            // R2 = R6 + 0 with flags set as for an add. R2 and R1 both end up equal to R6, which
            // is 0.
            uint puVar10 = ctx.R6;
            uint uVar22 = 0;
            uint uVar24 = puVar10 + uVar22;
            ctx.N = (int)uVar24 < 0;
            ctx.Z = uVar24 == 0;
            ctx.C = uVar24 < puVar10;
            ctx.V = (int)((puVar10 ^ uVar24) & (uVar22 ^ uVar24)) < 0;
            ctx.R2 = uVar24;
            uint target34 = ctx.R3;
            ctx.R14 = 33979675;
            // The Thumb argument to JumpCycles comes from bit 0 of the loaded target. LookupFunc
            // then picks the routine that handles that target.
            Scheduler.Cycles += CPUTiming.JumpCycles(target34, (target34 & 1) != 0);
            ctx.R14 = 33979675;
            LibRecomp.ARM9.Recomp.LookupFunc(target34)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979674)) return;
        LAB_02067d1a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979648, 3, true);
            // The loop repeats while signed R5 < 15, which is the N != V test after R5 - 15. For
            // example, R5 = 14 gives -1 (N set, V clear), so the loop repeats. R5 = 15 gives 0, so
            // it exits. The count depends on R4, R5 and R6 holding their values across the calls.
            ctx.R5 = ctx.R5 + 1;
            uint uVar19 = ctx.R5;
            uint puVar5 = 15;
            uint uVar20 = uVar19 - puVar5;
            ctx.N = (int)uVar20 < 0;
            ctx.Z = uVar20 == 0;
            ctx.C = uVar19 >= puVar5;
            ctx.V = (int)((uVar19 ^ puVar5) & (uVar19 ^ uVar20)) < 0;
            if ((ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33979656, true);
                goto LAB_02067d10;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33979680, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33947904, true);
            ctx.R14 = 33979685;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979684);
            Funcs.FUN_02060100(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979684)) return;

        LAB_02067d24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979680, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979900);
            // R5 = 3 selects the byte at 35256324 + 3. Its value is sign-extended, so bytes
            // 0x80–0xFF read as negative.
            ctx.R4 = 35256324;
            ctx.R5 = 3;
            ctx.R0 = (uint)(sbyte)Memory.Read8((_addr = ctx.R4 + ctx.R5));
            uint uVar25 = ctx.R0;
            uint uVar26 = 0;
            uint uVar27 = uVar25 - uVar26;
            ctx.N = (int)uVar27 < 0;
            ctx.Z = uVar27 == 0;
            ctx.C = uVar25 >= uVar26;
            ctx.V = (int)((uVar25 ^ uVar26) & (uVar25 ^ uVar27)) < 0;

            // A negative byte skips straight to LAB_02067d44, which bypasses both FUN_0205E480 and
            // the write-back below.
            if ((ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33979716, true);
                goto LAB_02067d44;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33979680, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33940608, true);
            ctx.R14 = 33979699;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979698);
            Funcs.FUN_0205E480(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979698)) return;

        LAB_02067d32:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979680, 2, true);
            // R0 from FUN_0205E480 chooses the path. Zero leads to LAB_02067d40, which marks the
            // byte. Nonzero passes the byte to FUN_02060EBC.
            uint uVar23 = ctx.R0;
            ctx.Z = uVar23 == 0;
            if ((ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33979712, true);
                goto LAB_02067d40;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33979680, 4, true);
            // The byte is read again after the call, so FUN_02060EBC gets the current value in R1
            // and the index 3 in R0.
            ctx.R1 = (uint)(sbyte)Memory.Read8((_addr = ctx.R4 + ctx.R5));
            uint puVar13 = ctx.R5;
            uint uVar28 = 0;
            uint uVar29 = puVar13 + uVar28;
            ctx.N = (int)uVar29 < 0;
            ctx.Z = uVar29 == 0;
            ctx.C = uVar29 < puVar13;
            ctx.V = (int)((puVar13 ^ uVar29) & (uVar28 ^ uVar29)) < 0;
            ctx.R0 = uVar29;
            Scheduler.Cycles += CPUTiming.JumpCycles(33951420, true);
            ctx.R14 = 33979711;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979710);
            Funcs.FUN_02060EBC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979710)) return;

        LAB_02067d3e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979680, 1, true);
            // This path skips the store at LAB_02067d40, so the byte keeps whatever value it has
            // now.
            Scheduler.Cycles += CPUTiming.JumpCycles(33979716, true);
            goto LAB_02067d44;

        LAB_02067d40:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979712, 2, true);
            // R0 = R5 - 4 = 3 - 4 = 0xFFFFFFFF, so the byte at R4+3 becomes 0xFF. That reads back
            // as -1, so on later runs the test at LAB_02067d24 branches away early.
            uint puVar14 = ctx.R5;
            uint puVar12 = 4;
            uint uVar30 = puVar14 - puVar12;
            ctx.C = puVar14 >= puVar12;
            ctx.V = (int)((puVar14 ^ puVar12) & (puVar14 ^ uVar30)) < 0;
            ctx.R0 = uVar30;
            Memory.Write8((_addr = ctx.R4 + 0x3), (byte)ctx.R0);

        LAB_02067d44:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979712, 9, true);
            // R5 is reset to 0 here. It is both the value stored into the frame slot at R13 and
            // the starting index of the next loop.
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979904);
            ctx.R0 = 35242104;
            // The frame slot that held R1 now holds 0. The epilogue reloads R1 from this slot.
            Memory.Write32(ctx.R13, ctx.R5);
            // R0 is the halfword at 35242104 + 0x1e, zero-extended. R1, R2 and R3 are all 0.
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x1e);
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint uVar31 = 0;
            ctx.N = (int)uVar31 < 0;
            ctx.Z = uVar31 == 0;
            ctx.R3 = uVar31;
            Scheduler.Cycles += CPUTiming.JumpCycles(33960924, true);
            ctx.R14 = 33979735;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979734);
            Funcs.FUN_020633DC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979734)) return;

        LAB_02067d56:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979712, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979908);
            // R4 and R6 are the bases of two records indexed by R5. The later loop at LAB_02067dd6
            // uses the same base 35245740 in R6. R7 = 16 is the value stored when the tested bit
            // is set.
            ctx.R4 = 35245740;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979912);
            ctx.R6 = 35243164;
            ctx.R7 = 16;
        LAB_02067d5c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979712, 2, true) + CPUTiming.FetchCycles(33979744, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33979740);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33979740);
            }

            // The entry at R6 + R5*16 is read as a halfword. The record address is R4 + (R5 +
            // R5*4)*64 + 0x18, which is R4 + R5*320 + 0x18. For example, R5 = 2 reads offset 32
            // and writes at R4 + 664.
            ctx.R1 = ctx.R5 << 4;
            ctx.R0 = ctx.R5 << 2;
            ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R1);
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;
            ctx.R0 = ctx.R4 + ctx.R0;
            // Shifting left by 23 and then right by 31 leaves only bit 8 of the halfword. For
            // example, 0x0100 gives 1 and 0x00FF gives 0.
            ctx.R1 = ctx.R1 << 23;
            ctx.R0 = ctx.R0 + 0x18;
            ctx.R1 = ctx.R1 >> 31;
            ctx.Z = ctx.R1 == 0;
            // If bit 8 is set, 16 is written to the record halfword. If it is clear, the code
            // falls to LAB_02067d74, which writes 8 there instead.
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33979744, 2, true);
                Memory.Write16(ctx.R0, (ushort)ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(33979768, true);
                goto LAB_02067d78;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33979764, true);
        LAB_02067d74:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979744, 2, true);
            ctx.R1 = 8;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);

        LAB_02067d78:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979744, 4, true) + CPUTiming.FetchCycles(33979776, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979916);
            // The entry is at 35265420 + R5*598, and its halfword at +0x14 is tested. For example,
            // R5 = 2 gives offset 1196, so the halfword is read at +1216.
            ctx.R0 = 598;
            ctx.R1 = ctx.R5;
            uint puVar7 = ctx.R0 * ctx.R1;
            ctx.R1 = puVar7;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979920);
            ctx.R0 = 35265420;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x14);
            uint uVar16 = ctx.R0;
            uint uVar17 = 0;
            uint uVar18 = uVar16 - uVar17;
            ctx.Z = uVar18 == 0;
            ctx.V = (int)((uVar16 ^ uVar17) & (uVar16 ^ uVar18)) < 0;

            // A zero halfword skips the call. A nonzero halfword requires entry R5 of the table at
            // 35242664 to be a readable pointer, because that entry is not tested for zero on this
            // path.
            if ((ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33979796, true);
                goto LAB_02067d94;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33979776, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979896);
            ctx.R0 = 35242664;
            // C takes bit 30 of R5, the last bit shifted out. With R5 below 15, that bit is 0, so
            // C is clear.
            puVar7 = ctx.R5 << 2;
            ctx.N = (int)puVar7 < 0;
            ctx.Z = puVar7 == 0;
            ctx.C = (ctx.R5 & 0x40000000) != 0;
            ctx.R1 = puVar7;
            // The call target is the word 0x38 past the pointer stored at the table entry. This
            // matches the pattern of the first loop, which used offset 0x30.
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x38);
            uint target30 = ctx.R1;
            ctx.R14 = 33979797;
            Scheduler.Cycles += CPUTiming.JumpCycles(target30, (target30 & 1) != 0);
            ctx.R14 = 33979797;
            LibRecomp.ARM9.Recomp.LookupFunc(target30)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979796)) return;

        LAB_02067d94:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979776, 3, true);
            // This is the same signed R5 < 15 test as the first loop, giving 15 passes with R5
            // from 0 to 14.
            ctx.R5 = ctx.R5 + 1;
            uint uVar14 = ctx.R5;
            uint puVar8 = 15;
            uint uVar15 = uVar14 - puVar8;
            ctx.N = (int)uVar15 < 0;
            ctx.Z = uVar15 == 0;
            ctx.C = uVar14 >= puVar8;
            ctx.V = (int)((uVar14 ^ puVar8) & (uVar14 ^ uVar15)) < 0;
            if ((ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33979740, true);
                goto LAB_02067d5c;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33979776, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33937096, true);
            ctx.R14 = 33979807;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979806);
            Funcs.FUN_0205D6C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979806)) return;

        LAB_02067d9e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979776, 1, true) + CPUTiming.FetchCycles(33979808, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33953764, true);
            ctx.R14 = 33979811;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979810);
            Funcs.FUN_020617E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979810)) return;

        LAB_02067da2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979808, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979924);
            // Two bytes at 35256256 and 35256257 are copied, zero-extended, into halfwords at
            // 35305258 and 35305274. For example, 0x80 is stored as 0x0080. Unlike the byte at
            // LAB_02067d24, these reads are not sign-extended.
            ctx.R1 = 35256256;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979928);
            ctx.R0 = 35305258;
            ctx.R2 = Memory.Read8((_addr = ctx.R1));
            Memory.Write16(_addr = ctx.R0, (ushort)ctx.R2);
            ctx.R1 = Memory.Read8((_addr = ctx.R1 + 1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979932);
            ctx.R0 = 35305274;
            Memory.Write16(_addr = ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34392052, true);
            ctx.R14 = 33979829;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979828);
            Funcs.FUN_020CC7F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979828)) return;

        LAB_02067db4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979808, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33979834, true);
            // After FUN_020CC7F4, control goes straight to the test, so FUN_020249A8 runs only
            // while the polled word is nonzero.
            goto LAB_02067dba;

        LAB_02067db6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979808, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33979830);
            // This event check sits at the head of the polling loop, so scheduled events are
            // serviced on every pass while the loop waits for the word to clear.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33979830);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33979835;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979834);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979834)) return;

        LAB_02067dba:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979808, 3, true);
            // The word at R13+4 is read. Any nonzero value goes back to LAB_02067db6 for another
            // FUN_020249A8 call. The loop ends only when the word reads 0.
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            uint uVar8 = ctx.R0;
            uint uVar12 = 0;
            uint uVar13 = uVar8 - uVar12;
            ctx.N = (int)uVar13 < 0;
            ctx.Z = uVar13 == 0;
            ctx.C = uVar12 <= uVar8;
            ctx.V = (int)((uVar8 ^ uVar12) & (uVar8 ^ uVar13)) < 0;

            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33979830, true);
                goto LAB_02067db6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33979840, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979936);
            // A single 0 byte is stored at 35298052. R5 is also set to 0 here, which makes it the
            // index for the final loop.
            ctx.R0 = 35298052;
            uint uVar2 = 0;
            ctx.N = (int)uVar2 < 0;
            ctx.Z = uVar2 == 0;
            ctx.R5 = uVar2;
            Memory.Write8((_addr = ctx.R0), (byte)ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33978888, true);
            ctx.R14 = 33979851;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979850);
            Funcs.FUN_02067A08(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979850)) return;

        LAB_02067dca:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979840, 2, true);
            // FUN_02067AFC is called again, as it was near the start, this time after
            // FUN_02067A08.
            Scheduler.Cycles += CPUTiming.JumpCycles(33979132, true);
            ctx.R14 = 33979855;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979854);
            Funcs.FUN_02067AFC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979854)) return;

        LAB_02067dce:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979840, 4, true);
            // R4 = 75 << 2 = 300 is the halfword offset inside each 320-byte record at 35245740.
            // R7 = 32 is the bit to set.
            ctx.R4 = 75;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979908);
            ctx.R6 = 35245740;
            ctx.R4 = ctx.R4 << 2;
            ctx.R7 = 32;
        LAB_02067dd6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979840, 5, true) + CPUTiming.FetchCycles(33979872, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33979862);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33979862);
            }

            // R0 = R6 + R5*320 is computed as ((R5 + R5*4) << 6). For example, R5 = 1 gives R6 +
            // 320, whose halfword at +300 lies at R6 + 620.
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;
            uint puVar9 = ctx.R6;
            uint puVar1 = ctx.R0;
            uint uVar1 = puVar9 + puVar1;
            ctx.C = uVar1 < puVar9;
            ctx.V = (int)((puVar9 ^ uVar1) & (puVar1 ^ uVar1)) < 0;
            ctx.R0 = uVar1;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R4);
            // OR-ing with 32 sets bit 5 and leaves the other bits of the halfword as they were.
            // FUN_02035FD8 then receives the record address in R0 and 0 in R1.
            ctx.R1 = ctx.R1 | ctx.R7;
            Memory.Write16((_addr = ctx.R0 + ctx.R4), (ushort)ctx.R1);
            uint uVar32 = 0;
            ctx.N = (int)uVar32 < 0;
            ctx.Z = uVar32 == 0;
            ctx.R1 = uVar32;
            Scheduler.Cycles += CPUTiming.JumpCycles(33775576, true);
            ctx.R14 = 33979883;
            LibRecomp.ARM9.Recomp.PushActiveCall(33979882);
            Funcs.FUN_02035FD8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33979882)) return;

        LAB_02067dea:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979872, 3, true);
            // This is the third signed R5 < 15 loop, again giving 15 passes.
            ctx.R5 = ctx.R5 + 1;
            uint uVar6 = ctx.R5;
            uint puVar2 = 15;
            uint uVar33 = uVar6 - puVar2;
            ctx.N = (int)uVar33 < 0;
            ctx.Z = uVar33 == 0;
            ctx.C = uVar6 >= puVar2;
            ctx.V = (int)((uVar6 ^ puVar2) & (uVar6 ^ uVar33)) < 0;
            if ((ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33979862, true);
                goto LAB_02067dd6;
            }

            // One cycle is added on top of the fetch cost before the frame is reloaded.
            Scheduler.Cycles += CPUTiming.FetchCycles(33979872, 1, true) + 0x1;
            puVar6 = ctx.R13;
            _addr = puVar6;
            // The eight frame words come back in the order they were stored. The last word, the
            // saved R14, becomes the jump target rather than a register value.
            ctx.R1 = Memory.Read32(_addr);
            ctx.R2 = Memory.Read32(_addr + 0x4);
            ctx.R3 = Memory.Read32(_addr + 0x8);
            ctx.R4 = Memory.Read32(_addr + 0xc);
            ctx.R5 = Memory.Read32(_addr + 0x10);
            ctx.R6 = Memory.Read32(_addr + 0x14);
            ctx.R7 = Memory.Read32(_addr + 0x18);
            uint target31 = Memory.Read32(_addr + 0x1c);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8, false);
            ctx.R13 = puVar6 + 0x20;
            Scheduler.Cycles += CPUTiming.JumpCycles(target31, (target31 & 1) != 0);

            // If the popped address (bit 0 cleared) equals the value captured at entry, this is a
            // normal return and only the CPSR update below runs. Any other value is dispatched as
            // a jump.
            if ((target31 & ~1u) != _current_func)
            {
                uint _r14 = target31 & ~1u;
                switch (_r14)
                {
                    // These cases are labels inside this routine, so a popped address that lands
                    // on one of them continues there by goto.
                    case 33979640u: goto LAB_02067d00;
                    case 33979656u: goto LAB_02067d10;
                    case 33979674u: goto LAB_02067d1a;
                    case 33979712u: goto LAB_02067d40;
                    case 33979716u: goto LAB_02067d44;
                    case 33979740u: goto LAB_02067d5c;
                    case 33979764u: goto LAB_02067d74;
                    case 33979768u: goto LAB_02067d78;
                    case 33979796u: goto LAB_02067d94;
                    case 33979830u: goto LAB_02067db6;
                    case 33979834u: goto LAB_02067dba;
                    case 33979862u: goto LAB_02067dd6;
                    default:
                        // The unsigned subtraction accepts only 33979602 up to 33979602 + 0x151
                        // (0x152 is 338). For example, 33979700 gives 98 and throws. 33979500
                        // wraps to a huge value, fails the test and is treated as an outside jump.
                        if ((_r14 - 33979602u) < 0x152)
                        {
                            throw Recomp.JumpError("FUN_02067CD0", 33979888, target31);
                        }
                        {
                            // R14 is captured before IndirectJump runs. TailJump then gets that
                            // captured value together with this routine's entry return address.
                            uint _LIBRECOMP_CAPTURED_R14 = ctx.R14;
                            Recomp.IndirectJump(ctx, target31);
                            Recomp.TailJump(ctx, _LIBRECOMP_CAPTURED_R14, _current_func);
                        }
                        break;
                }
            }

            // Bit 5 of CPSR is set from bit 0 of the return address. A return address with its low
            // bit set, like the 33979609 built for each call, leaves the processor in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target31 & 1) << 5), 0xff);
        }
    }
}
