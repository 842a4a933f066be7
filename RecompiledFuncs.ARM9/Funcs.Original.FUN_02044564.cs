/*
 * Runs a guest Thumb routine against the register context. It saves R3–R7 and R14, reserves 0x18
 * bytes of locals and builds a record through a chain of Funcs calls. It then loops until the
 * halfword at 0x0212919A has bit 0 or 1 set, stepping a clamped counter at record offset 0xB0 and
 * recomputing through FUN_020444D0 and FUN_02044438 whenever that counter or the word at
 * 0x021A4820 changes. The entry R0, kept in R5, chooses between FUN_020DAF64 lookups and halfword
 * indices read from the R6 buffer into a 64-byte-stride table at 0x0219FA18. Cycles are charged
 * per block, and each call site can unwind and later resume through the dispatch at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0 and leaves its result in ctx.R0. R3–R7 are restored from
        /// the stack before returning, and R13 ends at its entry value, since the two 0x18
        /// reservations are undone by the two matching additions in the epilogue.
        /// </summary>
        public static void FUN_02044564(RecompContext ctx)
        {
            NoteEntry(0x02044564);
            // Bit 0 is cleared so that the test at the end, which also masks bit 0 of the popped
            // value, compares addresses alone whatever the Thumb state bit was.
            uint _returnAddress = ctx.R14 & ~1u;
            // On re-entry after an unwind, control jumps straight to the label of the recorded
            // address and skips the prologue. The code after each label reads locals at R13, so
            // the resumed context has to carry the frame the skipped prologue built.
            if (HasPendingResume)
            {
                // Each label in the method has an entry here, tested in address order, and the
                // first match wins. If none matches, execution falls through to a fresh run from
                // the prologue.
                if (TakePendingResume(0x02044572)) goto L_02044572;
                if (TakePendingResume(0x02044574)) goto L_02044574;
                if (TakePendingResume(0x02044578)) goto L_02044578;
                if (TakePendingResume(0x02044582)) goto L_02044582;
                if (TakePendingResume(0x02044594)) goto L_02044594;
                if (TakePendingResume(0x020445B2)) goto L_020445B2;
                if (TakePendingResume(0x020445B8)) goto L_020445B8;
                if (TakePendingResume(0x020445C4)) goto L_020445C4;
                if (TakePendingResume(0x020445CE)) goto L_020445CE;
                if (TakePendingResume(0x020445D6)) goto L_020445D6;
                if (TakePendingResume(0x020445DE)) goto L_020445DE;
                if (TakePendingResume(0x020445E2)) goto L_020445E2;
                if (TakePendingResume(0x020445F8)) goto L_020445F8;
                if (TakePendingResume(0x020445FE)) goto L_020445FE;
                if (TakePendingResume(0x02044608)) goto L_02044608;
                if (TakePendingResume(0x02044618)) goto L_02044618;
                if (TakePendingResume(0x0204462E)) goto L_0204462E;
                if (TakePendingResume(0x02044650)) goto L_02044650;
                if (TakePendingResume(0x0204465A)) goto L_0204465A;
                if (TakePendingResume(0x0204466A)) goto L_0204466A;
                if (TakePendingResume(0x0204466E)) goto L_0204466E;
                if (TakePendingResume(0x0204467E)) goto L_0204467E;
                if (TakePendingResume(0x02044682)) goto L_02044682;
                if (TakePendingResume(0x020446C0)) goto L_020446C0;
                if (TakePendingResume(0x020446DE)) goto L_020446DE;
                if (TakePendingResume(0x020446E0)) goto L_020446E0;
                if (TakePendingResume(0x02044704)) goto L_02044704;
                if (TakePendingResume(0x0204470C)) goto L_0204470C;
                if (TakePendingResume(0x0204471C)) goto L_0204471C;
                if (TakePendingResume(0x02044730)) goto L_02044730;
                if (TakePendingResume(0x02044746)) goto L_02044746;
                if (TakePendingResume(0x02044754)) goto L_02044754;
                if (TakePendingResume(0x02044756)) goto L_02044756;
                if (TakePendingResume(0x02044766)) goto L_02044766;
                if (TakePendingResume(0x0204476E)) goto L_0204476E;
                if (TakePendingResume(0x02044776)) goto L_02044776;
                if (TakePendingResume(0x0204477E)) goto L_0204477E;
                if (TakePendingResume(0x02044782)) goto L_02044782;
                if (TakePendingResume(0x02044792)) goto L_02044792;
                if (TakePendingResume(0x0204479E)) goto L_0204479E;
                if (TakePendingResume(0x020447A8)) goto L_020447A8;
                if (TakePendingResume(0x020447B4)) goto L_020447B4;
                if (TakePendingResume(0x020447C0)) goto L_020447C0;
                if (TakePendingResume(0x020447C4)) goto L_020447C4;
                if (TakePendingResume(0x020447C8)) goto L_020447C8;
                if (TakePendingResume(0x020447CE)) goto L_020447CE;
                if (TakePendingResume(0x020447D6)) goto L_020447D6;
                if (TakePendingResume(0x020447DE)) goto L_020447DE;
                if (TakePendingResume(0x020447E4)) goto L_020447E4;
                if (TakePendingResume(0x020447EC)) goto L_020447EC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044560, 5, true);
            NoteBlock(ctx, 0x02044564);
            // In this method, scheduler events are serviced only here and at the loop head
            // L_0204467E. Stretches of calls between the two run without a check from this code.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02044564);
            uint sp_30 = ctx.R13;
            // The six pushed words sit just below the entry stack pointer, lowest register at the
            // lowest address: R3 at +0, up to R14 at +0x14. The epilogue reads them back from the
            // same offsets.
            uint sp_24 = sp_30 - 0x18;
            Memory.Write32(sp_24, ctx.R3);
            Memory.Write32(sp_24 + (uint)0x4, ctx.R4);
            Memory.Write32(sp_24 + (uint)0x8, ctx.R5);
            Memory.Write32(sp_24 + (uint)0xc, ctx.R6);
            Memory.Write32(sp_24 + (uint)0x10, ctx.R7);
            Memory.Write32(sp_24 + (uint)0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_24, 6, true);
            ctx.R13 = sp_30 - 0x18;
            // A second 0x18 bytes holds locals. [sp] is the fifth argument for FUN_020444D0,
            // [sp+4] the first call's result, [sp+8] the latest FUN_020444D0 result, [sp+0xc] the
            // counter value last used, [sp+0x10] a constant, and [sp+0x14] the counter's address.
            ctx.R13 = ctx.R13 - 0x18;
            // Adding 0 with flags is a flag-setting move. It copies the argument into R5, which
            // keeps it for the whole routine, and sets Z when the argument is zero.
            uint r0_84 = ctx.R0;
            uint r1_27 = 0u;
            uint r5 = r0_84 + r1_27;
            ctx.N = (int)r5 < 0; ctx.Z = r5 == 0; ctx.C = r5 < r0_84; ctx.V = ((int)((r0_84 ^ r5) & (r1_27 ^ r5)) < 0);
            ctx.R5 = r5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447F4);
            // R7 is the row offset derived from the counter. It stays 0 until the counter first
            // changes, so if the loop exits before then, the lookups after the loop use the word
            // at 0x021A4820 alone as the index.
            ctx.R7 = 0u;
            // A zero argument calls FUN_0203E108 and a nonzero one calls FUN_020DAF4C. Both paths
            // reach L_02044578 with that call's result in R0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02044574, true);
                goto L_02044574;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044560, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAF4C, true);
            // R14 gets the address after the call with bit 0 set, the Thumb form of the return
            // address that the callee's own return test masks off.
            ctx.R14 = 0x02044573;
            // PushActiveCall and PopActiveCall bracket each call. If the callee starts an unwind
            // and TryResumeAt does not accept this address, the method returns at once, and a
            // later entry can land on the label below through the pending-resume dispatch.
            PushActiveCall(0x02044572);
            Funcs.FUN_020DAF4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044572)) return;
          L_02044572:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044560, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02044578, true);
            goto L_02044578;
        L_02044574:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044560, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E108, true);
            ctx.R14 = 0x02044579;
            PushActiveCall(0x02044578);
            Funcs.FUN_0203E108(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044578)) return;
          L_02044578:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044560, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044580, 1, true);
            // The result is spilled to [sp+4] and reloaded. It is read again as R3 for both
            // FUN_020444D0 calls and as the first argument of FUN_0203D0EC.
            Memory.Write32(ctx.R13 + (uint)0x4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + (uint)0x4);
            // The shift doubles the value before FUN_02026998 is called; for a result of 5, it
            // receives 10. The carry takes the bit shifted out of bit 31, and Z is set when the
            // doubled value is zero.
            uint r0_128 = (ctx.R0 << 1);
            ctx.N = (int)r0_128 < 0; ctx.Z = r0_128 == 0; ctx.C = ((ctx.R0 & 0x80000000) != 0); ctx.R0 = r0_128;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x02044583;
            PushActiveCall(0x02044582);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044582)) return;
          L_02044582:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044580, 5, true);
            // R6 keeps FUN_02026998's result for the rest of the routine. It is used as a base of
            // halfwords, read at R6 + 2*i and written at R6, and is passed to FUN_020444D0 and
            // FUN_02026CE8.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447F8);
            ctx.R0 = 0x0219FA18;
            ctx.R0 = Loads.Word(ctx.R0 + (uint)0x20);
            uint r0_167 = ctx.R0;
            uint r1_60 = 0u;
            uint r0_168 = r0_167 - r1_60;
            ctx.Z = r0_168 == 0; ctx.C = (r0_167 >= r1_60); ctx.V = ((int)((r0_167 ^ r1_60) & (r0_167 ^ r0_168)) < 0);
            // A zero halfword is stored at R6 only when the word at 0x0219FA18+0x20 is nonzero and
            // the argument in R5 is zero. In that case the read of [R6] at L_020445D6 sees index
            // 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02044594, true);
                goto L_02044594;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044580, 2, true);
            uint r1_68 = ctx.R5;
            uint r3_25 = 0u;
            uint r1_69 = r1_68 - r3_25;
            ctx.Z = r1_69 == 0; ctx.C = (r1_68 >= r3_25); ctx.V = ((int)((r1_68 ^ r3_25) & (r1_68 ^ r1_69)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02044594, true);
                goto L_02044594;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044580, 2, true);
            ctx.R0 = 0u;
            Memory.Write16(ctx.R6, (ushort)(ctx.R0));
        L_02044594:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044580, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445A0, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447FC);
            // Shared state is reset before the loop. The words at 0x021A4820 and 0x020FCDEC+0x20
            // both become 0, so their first comparison at L_02044730 finds them equal and skips
            // the refresh. 0x021A4868 gets 65, and 0x021A4870 gets 0.
            ctx.R1 = 0x021A4820;
            ctx.R0 = 0u;
            Memory.Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044800);
            ctx.R1 = 0x020FCDEC;
            ctx.R2 = 65u;
            Memory.Write32(ctx.R1 + (uint)0x20, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044804);
            ctx.R1 = 0x021A4868;
            Memory.Write32(ctx.R1, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044808);
            ctx.R1 = 0x021A4870;
            ctx.R2 = 0u;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = 4u;
            uint r1_98 = 3u;
            // FUN_02024700 is called here with 4, 3, 0 in R0–R2. The same triple is passed again
            // after the loop, and 2, 1, 0 inside the loop's refresh block.
            ctx.N = (int)r1_98 < 0; ctx.Z = r1_98 == 0; ctx.R1 = r1_98;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
            ctx.R14 = 0x020445B3;
            PushActiveCall(0x020445B2);
            Funcs.FUN_02024700(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020445B2)) return;
          L_020445B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445A0, 3, true);
            uint r1_108 = 2u;
            // FUN_0205E780 gets 2 here; the teardown after the loop calls it again with 1.
            ctx.N = (int)r1_108 < 0; ctx.Z = r1_108 == 0; ctx.R0 = r1_108;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, true);
            ctx.R14 = 0x020445B9;
            PushActiveCall(0x020445B8);
            Funcs.FUN_0205E780(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020445B8)) return;
          L_020445B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445A0, 2, true);
            uint r0_210 = ctx.R5;
            uint r1_116 = 0u;
            uint r0_211 = r0_210 - r1_116;
            ctx.N = (int)r0_211 < 0; ctx.Z = r0_211 == 0; ctx.C = (r0_210 >= r1_116); ctx.V = ((int)((r0_210 ^ r1_116) & (r0_210 ^ r0_211)) < 0);
            // With a nonzero argument, the first entry comes from FUN_020DAF64 called with the
            // word at 0x021A4820, which was just set to 0. With a zero argument, it comes from the
            // table at 0x0219FA38 indexed by the halfword at R6.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020445D6, true);
                goto L_020445D6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445A0, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445C0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447FC);
            ctx.R0 = 0x021A4820;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAF64, true);
            ctx.R14 = 0x020445C5;
            PushActiveCall(0x020445C4);
            Funcs.FUN_020DAF64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020445C4)) return;
          L_020445C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445C0, 5, true);
            uint r0_229 = ctx.R0;
            uint r2_30 = 0u;
            uint r0_230 = r0_229 + r2_30;
            ctx.N = (int)r0_230 < 0; ctx.Z = r0_230 == 0; ctx.C = (r0_230 < r0_229); ctx.V = ((int)((r0_229 ^ r0_230) & (r2_30 ^ r0_230)) < 0);
            // FUN_020DAF64 is called twice with the same index. The first result goes to R4 and
            // the second to R1. Their halfword at +0x24 and word at +0x20 become the two arguments
            // of FUN_02044438.
            ctx.R4 = r0_230;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447FC);
            ctx.R0 = 0x021A4820;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAF64, true);
            ctx.R14 = 0x020445CF;
            PushActiveCall(0x020445CE);
            Funcs.FUN_020DAF64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020445CE)) return;
          L_020445CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445C0, 4, true);
            uint r0_247 = ctx.R0;
            uint r1_140 = 0u;
            uint r0_248 = r0_247 + r1_140;
            ctx.N = (int)r0_248 < 0; ctx.Z = r0_248 == 0; ctx.C = (r0_248 < r0_247); ctx.V = ((int)((r0_247 ^ r0_248) & (r1_140 ^ r0_248)) < 0);
            ctx.R1 = r0_248;
            ctx.R0 = Loads.Halfword(ctx.R4 + (uint)0x24);
            ctx.R1 = Loads.Word(ctx.R1 + (uint)0x20);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020445DE, true);
            goto L_020445DE;
        L_020445D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445C0, 4, true);
            ctx.R0 = Loads.Halfword(ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204480C);
            ctx.R1 = 0x0219FA38;
            uint r0_264 = (ctx.R0 << 6);
            // The index i is shifted left 6 for a 64-byte stride, so R1 reads the word at
            // 0x0219FA38 + 64*i. Because 0x0219FA38 is 0x0219FA18 + 0x20, this is field +0x20 of
            // entry i in the table used at L_02044756. For example, i = 3 reads 0x0219FA38 + 0xC0.
            // R0 still holds i itself.
            ctx.N = (int)r0_264 < 0; ctx.Z = r0_264 == 0; ctx.C = ((ctx.R0 & 0x4000000) != 0); ctx.R2 = r0_264;
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
        L_020445DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445C0, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445E0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02044438, true);
            ctx.R14 = 0x020445E3;
            PushActiveCall(0x020445E2);
            Funcs.FUN_02044438(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020445E2)) return;
          L_020445E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445E0, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044810);
            ctx.R1 = 0x0219E1EC;
            ctx.R0 = 9u;
            ctx.R2 = Loads.Word(ctx.R1);
            // R0 = ~9 = 0xFFFFFFF6, that is -10. It is stored both to [sp+0x10] and to offset 0x44
            // of the structure whose address is the word at 0x0219E1EC. That structure's address
            // plus 0x30 then becomes the first argument of FUN_0206A638, with R1 = 1.
            ctx.R0 = ~ctx.R0;
            Memory.Write32(ctx.R13 + (uint)0x10, ctx.R0);
            Memory.Write32(ctx.R2 + (uint)0x44, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R1 = 1u;
            uint r0_318 = ctx.R0;
            uint r1_155 = 0x30u;
            uint r1_156 = r0_318 + r1_155;
            ctx.N = (int)r1_156 < 0; ctx.Z = r1_156 == 0; ctx.C = (r1_156 < r0_318); ctx.V = ((int)((r0_318 ^ r1_156) & (r1_155 ^ r1_156)) < 0);
            ctx.R0 = r1_156;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x020445F9;
            PushActiveCall(0x020445F8);
            Funcs.FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020445F8)) return;
          L_020445F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445E0, 3, true);
            uint r1_164 = 2u;
            ctx.N = (int)r1_164 < 0; ctx.Z = r1_164 == 0; ctx.R0 = r1_164;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4BDC, true);
            ctx.R14 = 0x020445FF;
            PushActiveCall(0x020445FE);
            Funcs.FUN_020B4BDC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020445FE)) return;
          L_020445FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020445E0, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044600, 4, true);
            uint r0_336 = ctx.R0;
            uint r1_170 = 0u;
            uint r4_69 = r0_336 + r1_170;
            // R4 takes the address FUN_020B4BDC returns and is filled as a record. Words go to +0,
            // +4 and +8, and halfwords to +0xC, +0xE, +0x10, +0xB0 and +0xB2. R4 survives the
            // later calls and is replaced only after the loop, when the result is computed.
            ctx.C = (r4_69 < r0_336); ctx.V = ((int)((r0_336 ^ r4_69) & (r1_170 ^ r4_69)) < 0); ctx.R4 = r4_69;
            ctx.R0 = 9u;
            uint r1_175 = 0u;
            ctx.N = (int)r1_175 < 0; ctx.Z = r1_175 == 0; ctx.R1 = r1_175;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E08, true);
            ctx.R14 = 0x02044609;
            PushActiveCall(0x02044608);
            Funcs.FUN_020C9E08(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044608)) return;
          L_02044608:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044600, 8, true);
            // Offset 0 gets FUN_020C9E08(9, 0), offset 4 the word at 0x0219F914, and offset 8,
            // after the next call, FUN_020C9E14(10, 0).
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044814);
            ctx.R0 = 0x0219F914;
            ctx.R1 = 0u;
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R4 + (uint)0x4, ctx.R0);
            uint r1_187 = 10u;
            ctx.N = (int)r1_187 < 0; ctx.Z = r1_187 == 0; ctx.R0 = r1_187;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E14, true);
            ctx.R14 = 0x02044619;
            PushActiveCall(0x02044618);
            Funcs.FUN_020C9E14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044618)) return;
          L_02044618:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044600, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044620, 7, true);
            Memory.Write32(ctx.R4 + (uint)0x8, ctx.R0);
            ctx.R0 = 5u;
            // Fixed halfwords 5, 1 and 2 go to record offsets 0xC, 0xE and 0x10.
            Memory.Write16(ctx.R4 + (uint)0xc, (ushort)(ctx.R0));
            ctx.R0 = 1u;
            Memory.Write16(ctx.R4 + (uint)0xe, (ushort)(ctx.R0));
            ctx.R0 = 2u;
            Memory.Write16(ctx.R4 + (uint)0x10, (ushort)(ctx.R0));
            ctx.R0 = Loads.Word(ctx.R13 + (uint)0x4);
            uint r1_225 = 6u;
            ctx.N = (int)r1_225 < 0; ctx.Z = r1_225 == 0; ctx.R1 = r1_225;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D0EC, true);
            ctx.R14 = 0x0204462F;
            PushActiveCall(0x0204462E);
            Funcs.FUN_0203D0EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204462E)) return;
          L_0204462E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044620, 9, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044640, 8, true);
            // Shifting left then right by 16 on a uint zero-extends the low halfword of
            // FUN_0203D0EC's result. One is added and the sum is stored at +0xB2 as the counter's
            // upper bound. For example, a result of 0x10004 gives 4, so +0xB2 holds 5.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R1 = ctx.R0 + 0x1;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb2;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0xb0;
            ctx.R0 = 1u;
            // +0xB0 is the counter itself. It starts at 1, the lower bound the decrement path
            // enforces.
            Memory.Write16(ctx.R1, (ushort)(ctx.R0));
            ctx.R3 = Loads.Word(ctx.R13 + (uint)0x4);
            ctx.R0 = ctx.R4;
            uint r0_476 = ctx.R6;
            uint r2_41 = 0u;
            uint r1_222 = r0_476 + r2_41;
            ctx.C = (r1_222 < r0_476); ctx.V = ((int)((r0_476 ^ r1_222) & (r2_41 ^ r1_222)) < 0); ctx.R1 = r1_222;
            uint r2_42 = 0u;
            ctx.N = (int)r2_42 < 0; ctx.Z = r2_42 == 0; ctx.R2 = r2_42;
            // R5 goes to [sp] as the fifth argument of FUN_020444D0. The others are R0 the record,
            // R1 the R6 buffer, R2 the row offset (0 here) and R3 the value saved at [sp+4].
            Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020444D0, true);
            ctx.R14 = 0x02044651;
            PushActiveCall(0x02044650);
            Funcs.FUN_020444D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044650)) return;
          L_02044650:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044640, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044808);
            ctx.R1 = 0x021A4870;
            // FUN_020444D0's result is stored to 0x021A4870 here and again at L_0204471C after
            // each recompute.
            Memory.Write32(ctx.R1, ctx.R0);
            uint r1_229 = 1u;
            ctx.N = (int)r1_229 < 0; ctx.Z = r1_229 == 0; ctx.R0 = r1_229;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C30, true);
            ctx.R14 = 0x0204465B;
            PushActiveCall(0x0204465A);
            Funcs.FUN_020B4C30(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204465A)) return;
          L_0204465A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044640, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044660, 5, true);
            ctx.R0 = ctx.R4;
            uint r0_532 = ctx.R0;
            uint r1_230 = 0xb0u;
            uint r0_533 = r0_532 + r1_230;
            ctx.C = (r0_533 < r0_532); ctx.V = ((int)((r0_532 ^ r0_533) & (r1_230 ^ r0_533)) < 0); ctx.R0 = r0_533;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = 3u;
            // [sp+0xc] remembers the counter value used by the last recompute, and L_020446E0
            // compares the current counter against it to detect a change.
            Memory.Write32(ctx.R13 + (uint)0xc, ctx.R0);
            uint r1_233 = 4u;
            ctx.N = (int)r1_233 < 0; ctx.Z = r1_233 == 0; ctx.R0 = r1_233;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
            ctx.R14 = 0x0204466B;
            PushActiveCall(0x0204466A);
            Funcs.FUN_02024758(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204466A)) return;
          L_0204466A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044660, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x0204466F;
            PushActiveCall(0x0204466E);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204466E)) return;
          L_0204466E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044660, 8, true);
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + (uint)0x14, ctx.R0);
            ctx.R0 = ctx.R0 + 0xb0;
            // [sp+0x14] is written twice and ends as R4+0xB0, the counter's address. The increment
            // and decrement paths both read and write through it.
            Memory.Write32(ctx.R13 + (uint)0x14, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + (uint)0x10);
            uint r0_569 = ctx.R0;
            uint r1_245 = 0x59u;
            uint r0_570 = r0_569 - r1_245;
            ctx.V = ((int)((r0_569 ^ r1_245) & (r0_569 ^ r0_570)) < 0); ctx.R0 = r0_570;
            // [sp+0x10] becomes -10 - 0x59 = -99 (0xFFFFFF9D). After each recompute it is copied
            // to 0x020FCDEC+0x20, so the test at L_02044730 sees a mismatch unless the word at
            // 0x021A4820 is itself -99.
            Memory.Write32(ctx.R13 + (uint)0x10, ctx.R0);
            // The loop is entered at its exit test. The body therefore runs only while the
            // halfword at 0x0212919A has neither bit 0 nor bit 1 set, and may run zero times.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02044782, true);
            goto L_02044782;
        L_0204467E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044660, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044680, 1, true);
            // This is the loop head. Besides entry, it is the one place in the method that checks
            // the scheduler, so each iteration can hand control to HandleEvents.
            NoteBlock(ctx, 0x0204467E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0204467E);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02085FFC, true);
            ctx.R14 = 0x02044683;
            PushActiveCall(0x02044682);
            Funcs.FUN_02085FFC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044682)) return;
          L_02044682:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044680, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044818);
            ctx.R0 = 0x0219E240;
            ctx.R1 = 1u;
            // Every iteration writes 1 to the word at 0x0219E240+4 after calling FUN_02085FFC.
            Memory.Write32(ctx.R0 + (uint)0x4, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204481C);
            ctx.R0 = 0x0212919E;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x30u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint r0_628 = ctx.R0 >> 16;
            ctx.Z = r0_628 == 0; ctx.R0 = r0_628;
            // When the halfword at 0x0212919E has neither bit 4 nor bit 5 set (mask 0x30), the
            // counter is left alone and only the refresh check at L_02044730 runs.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02044730, true);
                goto L_02044730;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044680, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020446A0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044820);
            ctx.R0 = 0x0212919A;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x20u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint r0_647 = ctx.R0 >> 16;
            ctx.Z = r0_647 == 0; ctx.R0 = r0_647;
            // Bit 5 (0x20) of the halfword at 0x0212919A picks the direction: set decrements the
            // counter, clear increments it.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020446C0, true);
                goto L_020446C0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020446A0, 10, true);
            ctx.R0 = Loads.Word(ctx.R13 + (uint)0x14);
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R0 - 0x1;
            ctx.R0 = Loads.Word(ctx.R13 + (uint)0x14);
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb0;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint r0_658 = ctx.R0;
            uint r1_257 = 1u;
            ctx.C = (r0_658 >= r1_257);
            // After the decrement, a value below 1 is replaced by 1. For example, 1 becomes 0,
            // reads back as 0, fails the unsigned >= 1 test and is rewritten as 1 at L_020446DE. A
            // counter of 3 becomes 2 and is kept.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020446E0, true);
                goto L_020446E0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020446A0, 4, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0xb0;
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020446DE, true);
            goto L_020446DE;
        L_020446C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020446C0, 13, true);
            ctx.R0 = Loads.Word(ctx.R13 + (uint)0x14);
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R0 + 0x1;
            ctx.R0 = Loads.Word(ctx.R13 + (uint)0x14);
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb2;
            ctx.R1 = ctx.R1 + 0xb0;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R1);
            uint r1_273 = ctx.R1;
            uint r0_677 = ctx.R0;
            uint r1_274 = r1_273 - r0_677;
            ctx.Z = r1_274 == 0; ctx.C = (r1_273 >= r0_677);
            // After the increment, the counter is compared unsigned with the bound at +0xB2. Only
            // a counter above the bound falls through, and R0, still holding the bound, is written
            // back. For example, with bound 5, counter 5 becomes 6 and is reset to 5, while 4
            // becomes 5 and is kept.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020446E0, true);
                goto L_020446E0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020446C0, 2, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0xb0;
        // This store serves both clamps. R1 is the counter's address and R0 the clamped value: 1
        // from the decrement path or the bound from the increment path.
        L_020446DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020446C0, 1, true);
            Memory.Write16(ctx.R1, (ushort)(ctx.R0));
        L_020446E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020446E0, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb0;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + (uint)0xc);
            uint r0_694 = ctx.R0 - ctx.R1;
            ctx.Z = r0_694 == 0;
            // A recompute happens only if the counter differs from [sp+0xc]. A step that is
            // clamped back to the same value changes nothing downstream.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02044730, true);
                goto L_02044730;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020446E0, 10, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044700, 2, true);
            ctx.R1 = ctx.R1 - 0x1;
            ctx.R0 = 6u;
            uint r0_701 = ctx.R1 * ctx.R0;
            ctx.R0 = r0_701;
            ctx.R0 = ctx.R0 << 16;
            // The row offset is R7 = (counter - 1) * 6, sign-extended from 16 bits. For example, a
            // counter of 3 gives 12, and a counter of 1 gives 0, the offset used at setup.
            ctx.R7 = (uint)((int)ctx.R0 >> 16);
            ctx.R3 = Loads.Word(ctx.R13 + (uint)0x4);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R6;
            uint r0_762 = ctx.R7;
            uint r2_126 = 0u;
            uint r1_351 = r0_762 + r2_126;
            ctx.N = (int)r1_351 < 0; ctx.Z = r1_351 == 0; ctx.C = (r1_351 < r0_762); ctx.V = ((int)((r0_762 ^ r1_351) & (r2_126 ^ r1_351)) < 0);
            ctx.R2 = r1_351;
            // The call takes the same arguments as the setup call to FUN_020444D0, except that R2
            // carries the new row offset R7.
            Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020444D0, true);
            ctx.R14 = 0x02044705;
            PushActiveCall(0x02044704);
            Funcs.FUN_020444D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044704)) return;
          L_02044704:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044700, 4, true);
            // [sp+8] keeps this result n for the clamp below and for the stores at L_0204471C.
            Memory.Write32(ctx.R13 + (uint)0x8, ctx.R0);
            uint r1_353 = 1u;
            ctx.N = (int)r1_353 < 0; ctx.Z = r1_353 == 0; ctx.R0 = r1_353;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C30, true);
            ctx.R14 = 0x0204470D;
            PushActiveCall(0x0204470C);
            Funcs.FUN_020B4C30(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204470C)) return;
          L_0204470C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044700, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447FC);
            ctx.R0 = 0x021A4820;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + (uint)0x8);
            uint r0_848 = ctx.R1;
            uint r2_138 = ctx.R0;
            uint r0_849 = r0_848 - r2_138;
            ctx.N = (int)r0_849 < 0; ctx.Z = r0_849 == 0; ctx.V = ((int)((r0_848 ^ r2_138) & (r0_848 ^ r0_849)) < 0);
            // This is a signed compare. When the word at 0x021A4820 is greater than n, it is
            // lowered to n - 1; otherwise it is kept. For example, with word 7 and n = 4, it
            // becomes 3; with word 4 and n = 4, it stays 4.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204471C, true);
                goto L_0204471C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044700, 3, true);
            ctx.R1 = ctx.R0 - 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447FC);
            ctx.R0 = 0x021A4820;
            Memory.Write32(ctx.R0, ctx.R1);
        L_0204471C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044700, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044720, 8, true);
            // 0x021A4870 gets n and 0x020FCDEC+0x20 gets -99 from [sp+0x10]. [sp+0xc] is updated
            // to the new counter so the next iteration compares against it.
            ctx.R1 = Loads.Word(ctx.R13 + (uint)0x8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044808);
            ctx.R0 = 0x021A4870;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + (uint)0x10);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044800);
            ctx.R0 = 0x020FCDEC;
            Memory.Write32(ctx.R0 + (uint)0x20, ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xb0;
            ctx.R0 = Loads.Halfword(ctx.R0);
            Memory.Write32(ctx.R13 + (uint)0xc, ctx.R0);
        L_02044730:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044720, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447FC);
            ctx.R0 = 0x021A4820;
            ctx.R1 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044800);
            ctx.R0 = 0x020FCDEC;
            ctx.R0 = Loads.Word(ctx.R0 + (uint)0x20);
            uint r0_865 = ctx.R1;
            uint r2_141 = ctx.R0;
            uint r0_866 = r0_865 - r2_141;
            ctx.N = (int)r0_866 < 0; ctx.Z = r0_866 == 0; ctx.C = (r0_865 >= r2_141); ctx.V = ((int)((r0_865 ^ r2_141) & (r0_865 ^ r0_866)) < 0);
            // The refresh block below runs only when the word at 0x021A4820 differs from the value
            // recorded at 0x020FCDEC+0x20. The block's last step records the current word there,
            // so an unchanged word is handled once.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204477E, true);
                goto L_0204477E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044720, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044740, 3, true);
            ctx.R0 = 2u;
            ctx.R1 = 1u;
            uint r2_145 = 0u;
            ctx.N = (int)r2_145 < 0; ctx.Z = r2_145 == 0; ctx.R2 = r2_145;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
            ctx.R14 = 0x02044747;
            PushActiveCall(0x02044746);
            Funcs.FUN_02024700(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044746)) return;
          L_02044746:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044740, 2, true);
            uint r0_875 = ctx.R5;
            ctx.Z = r0_875 == 0;
            // The choice matches the setup, with the index R7 + word at 0x021A4820. A nonzero
            // argument looks the index up through FUN_020DAF64. A zero argument reads halfword
            // index j at R6 + 2*(R7 + word) and forms the entry address 0x0219FA18 + 64*j.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02044756, true);
                goto L_02044756;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044740, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447FC);
            ctx.R0 = 0x021A4820;
            ctx.R0 = Loads.Word(ctx.R0);
            uint r7_880 = ctx.R7;
            uint r0_881 = ctx.R0;
            uint r0_882 = r7_880 + r0_881;
            ctx.N = (int)r0_882 < 0; ctx.Z = r0_882 == 0; ctx.C = (r0_882 < r7_880); ctx.V = ((int)((r7_880 ^ r0_882) & (r0_881 ^ r0_882)) < 0);
            ctx.R0 = r0_882;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAF64, true);
            ctx.R14 = 0x02044755;
            PushActiveCall(0x02044754);
            Funcs.FUN_020DAF64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044754)) return;
          L_02044754:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044740, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02044766, true);
            goto L_02044766;
        L_02044756:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044740, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044760, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447FC);
            ctx.R0 = 0x021A4820;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R0 = ctx.R0 << 1;
            ctx.R0 = Loads.Halfword(ctx.R6 + ctx.R0);
            // For example, with R7 12 and word 2, the offset is 14 and the halfword is read at R6
            // + 28. If that halfword holds 3, the entry address is 0x0219FA18 + 0xC0.
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447F8);
            ctx.R0 = 0x0219FA18;
            uint r0_1112 = ctx.R0;
            uint r1_429 = ctx.R1;
            uint r0_1113 = r0_1112 + r1_429;
            ctx.C = (r0_1113 < r0_1112); ctx.V = ((int)((r0_1112 ^ r0_1113) & (r1_429 ^ r0_1113)) < 0); ctx.R0 = r0_1113;
        L_02044766:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044760, 4, true);
            // Both paths meet here with R0 as the entry address. Its halfword at +0x24 is passed
            // with R1 = 0 to FUN_02044438, unlike the setup call, which passed the entry's word at
            // +0x20.
            ctx.R0 = Loads.Halfword(ctx.R0 + (uint)0x24);
            uint r1_430 = 0u;
            ctx.N = (int)r1_430 < 0; ctx.Z = r1_430 == 0; ctx.R1 = r1_430;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02044438, true);
            ctx.R14 = 0x0204476F;
            PushActiveCall(0x0204476E);
            Funcs.FUN_02044438(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204476E)) return;
          L_0204476E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044760, 4, true);
            ctx.R0 = 2u;
            uint r1_431 = 1u;
            ctx.N = (int)r1_431 < 0; ctx.Z = r1_431 == 0; ctx.R1 = r1_431;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
            ctx.R14 = 0x02044777;
            PushActiveCall(0x02044776);
            Funcs.FUN_02024758(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044776)) return;
          L_02044776:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044760, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447FC);
            ctx.R0 = 0x021A4820;
            ctx.R1 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044800);
            ctx.R0 = 0x020FCDEC;
            // The word just handled is recorded, so L_02044730 skips the refresh until that word
            // changes or a recompute writes -99 again.
            Memory.Write32(ctx.R0 + (uint)0x20, ctx.R1);
        L_0204477E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044760, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044780, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x02044783;
            PushActiveCall(0x02044782);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044782)) return;
          L_02044782:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044780, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044820);
            ctx.R0 = 0x0212919A;
            ctx.R1 = 3u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            // This is the loop test: R1 = halfword at 0x0212919A & 3, and zero loops back to
            // L_0204467E. R0 keeps the full halfword for the bit-1 test after the loop.
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            uint r1_470 = ctx.R1 >> 16;
            ctx.N = (int)r1_470 < 0; ctx.Z = r1_470 == 0; ctx.C = ((ctx.R1 & 0x8000) != 0); ctx.R1 = r1_470;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02044780, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204467E, true);
                goto L_0204467E;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02044792, true);
        L_02044792:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044780, 2, true);
            uint r0_1067 = ctx.R5;
            ctx.Z = r0_1067 == 0;
            // The result is computed here. With a nonzero argument, R4 = R7 + word at 0x021A4820.
            // With zero, it is the halfword at R6 + 2*(R7 + word). For example, R7 6 and word 1
            // give 7, or the halfword read at R6 + 14.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204479E, true);
                goto L_0204479E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044780, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447FC);
            ctx.R1 = 0x021A4820;
            ctx.R1 = Loads.Word(ctx.R1);
            uint r0_1072 = ctx.R7;
            uint r1_406 = ctx.R1;
            uint r0_1073 = r0_1072 + r1_406;
            ctx.V = ((int)((r0_1072 ^ r0_1073) & (r1_406 ^ r0_1073)) < 0);
            ctx.R4 = r0_1073;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020447A8, true);
            goto L_020447A8;
        L_0204479E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044780, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020447FC);
            ctx.R1 = 0x021A4820;
            ctx.R1 = Loads.Word(ctx.R1);
            uint r0_1092 = ctx.R7;
            uint r1_419 = ctx.R1;
            uint r0_1095 = r0_1092 + r1_419;
            ctx.V = ((int)((r0_1092 ^ r0_1095) & (r1_419 ^ r0_1095)) < 0); ctx.R1 = r0_1095;
            ctx.R1 = ctx.R1 << 1;
            ctx.R4 = Loads.Halfword(ctx.R6 + ctx.R1);
        L_020447A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447A0, 5, true);
            ctx.R1 = 2u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint r0_1103 = ctx.R0 >> 16;
            ctx.Z = r0_1103 == 0; ctx.C = ((ctx.R0 & 0x8000) != 0); ctx.R0 = r0_1103;
            // If bit 1 of the loop-exit halfword is set, R4 becomes R1 - 3 with R1 = 2, that is
            // 0xFFFFFFFF (-1), replacing the value just computed.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020447B4, true);
                goto L_020447B4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447A0, 1, true);
            uint r1_1107 = ctx.R1;
            uint r1_421 = 3u;
            uint r4_1108 = r1_1107 - r1_421;
            ctx.C = (r1_1107 >= r1_421); ctx.V = ((int)((r1_1107 ^ r1_421) & (r1_1107 ^ r4_1108)) < 0); ctx.R4 = r4_1108;
        L_020447B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447A0, 6, true);
            ctx.R0 = 4u;
            ctx.R1 = 3u;
            ctx.R2 = 0u;
            uint r5_422 = 0u;
            // R5 is cleared as the teardown calls begin. FUN_0203E43C below therefore receives R5
            // - 1 = 0xFFFFFFFF in R1, with R0 = 0.
            ctx.N = (int)r5_422 < 0; ctx.Z = r5_422 == 0; ctx.R5 = r5_422;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
            ctx.R14 = 0x020447C1;
            PushActiveCall(0x020447C0);
            Funcs.FUN_02024700(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020447C0)) return;
          L_020447C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447C0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020789B8, true);
            ctx.R14 = 0x020447C5;
            PushActiveCall(0x020447C4);
            Funcs.FUN_020789B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020447C4)) return;
          L_020447C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447C0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B56A8, true);
            ctx.R14 = 0x020447C9;
            PushActiveCall(0x020447C8);
            Funcs.FUN_020B56A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020447C8)) return;
          L_020447C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447C0, 3, true);
            uint r0_1220 = ctx.R6;
            uint r1_453 = 0u;
            uint r0_1221 = r0_1220 + r1_453;
            ctx.N = (int)r0_1221 < 0; ctx.Z = r0_1221 == 0; ctx.C = (r0_1221 < r0_1220); ctx.V = ((int)((r0_1220 ^ r0_1221) & (r1_453 ^ r0_1221)) < 0);
            // The buffer obtained from FUN_02026998 at the start is handed to FUN_02026CE8 as its
            // only register argument.
            ctx.R0 = r0_1221;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x020447CF;
            PushActiveCall(0x020447CE);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020447CE)) return;
          L_020447CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447C0, 4, true);
            ctx.R0 = 0u;
            uint r5_924 = ctx.R5;
            uint r1_458 = 1u;
            uint r0_1226 = r5_924 - r1_458;
            ctx.N = (int)r0_1226 < 0; ctx.Z = r0_1226 == 0; ctx.C = (r5_924 >= r1_458); ctx.V = ((int)((r5_924 ^ r1_458) & (r5_924 ^ r0_1226)) < 0);
            ctx.R1 = r0_1226;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E43C, true);
            ctx.R14 = 0x020447D7;
            PushActiveCall(0x020447D6);
            Funcs.FUN_0203E43C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020447D6)) return;
          L_020447D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447C0, 4, true);
            ctx.R0 = 1u;
            uint r1_461 = 0u;
            ctx.N = (int)r1_461 < 0; ctx.Z = r1_461 == 0; ctx.R1 = r1_461;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED48, true);
            ctx.R14 = 0x020447DF;
            PushActiveCall(0x020447DE);
            // FUN_0205ED48 gets 1 and 0, FUN_0205E780 then gets 1, and FUN_02024758 gets 4 and 3,
            // the same pair used after setup.
            Funcs.FUN_0205ED48(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020447DE)) return;
          L_020447DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447C0, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447E0, 2, true);
            uint r1_462 = 1u;
            ctx.N = (int)r1_462 < 0; ctx.Z = r1_462 == 0; ctx.R0 = r1_462;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, true);
            ctx.R14 = 0x020447E5;
            PushActiveCall(0x020447E4);
            Funcs.FUN_0205E780(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020447E4)) return;
          L_020447E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447E0, 4, true);
            ctx.R0 = 4u;
            uint r1_464 = 3u;
            ctx.N = (int)r1_464 < 0; ctx.Z = r1_464 == 0; ctx.R1 = r1_464;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
            ctx.R14 = 0x020447ED;
            PushActiveCall(0x020447EC);
            Funcs.FUN_02024758(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020447EC)) return;
          L_020447EC:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020447E0, 3, true);
            uint r0_1269 = ctx.R4;
            uint r1_465 = 0u;
            uint r0_1270 = r0_1269 + r1_465;
            ctx.N = (int)r0_1270 < 0; ctx.Z = r0_1270 == 0; ctx.C = (r0_1270 < r0_1269); ctx.V = ((int)((r0_1269 ^ r0_1270) & (r1_465 ^ r0_1270)) < 0);
            // R4, either the computed index or value or -1, is moved to R0 as the routine's
            // result.
            ctx.R0 = r0_1270;
            // This drops the 0x18 bytes of locals, then pops R3–R7 and the saved R14 from the
            // six-word area. R13 ends at its entry value.
            ctx.R13 = ctx.R13 + 0x18;
            uint r13 = ctx.R13;
            uint r1_471 = r13;
            ctx.R3 = Memory.Read32(r1_471);
            ctx.R4 = Memory.Read32(r1_471 + (uint)0x4);
            ctx.R5 = Memory.Read32(r1_471 + (uint)0x8);
            ctx.R6 = Memory.Read32(r1_471 + (uint)0xc);
            ctx.R7 = Memory.Read32(r1_471 + (uint)0x10);
            uint r14_13 = Memory.Read32(r1_471 + (uint)0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r1_471, 6, false);
            ctx.R13 = r13 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_13, (r14_13 & 1u) != 0);
            // A popped address equal to the entry return address is the normal return. Any other
            // address goes to a matching local label through the switch. Otherwise it throws if it
            // lies inside this routine's range, or is handed to IndirectJump and then TailJump.
            if ((r14_13 & ~1u) != _returnAddress)
            {
                switch (r14_13 & ~1u)
                {
                    case 0x02044574:
                        goto L_02044574;
                    case 0x02044578:
                        goto L_02044578;
                    case 0x02044594:
                        goto L_02044594;
                    case 0x020445D6:
                        goto L_020445D6;
                    case 0x020445DE:
                        goto L_020445DE;
                    case 0x0204467E:
                        goto L_0204467E;
                    case 0x020446C0:
                        goto L_020446C0;
                    case 0x020446DE:
                        goto L_020446DE;
                    case 0x020446E0:
                        goto L_020446E0;
                    case 0x0204471C:
                        goto L_0204471C;
                    case 0x02044730:
                        goto L_02044730;
                    case 0x02044756:
                        goto L_02044756;
                    case 0x02044766:
                        goto L_02044766;
                    case 0x0204477E:
                        goto L_0204477E;
                    case 0x02044782:
                        goto L_02044782;
                    case 0x02044792:
                        goto L_02044792;
                    case 0x0204479E:
                        goto L_0204479E;
                    case 0x020447A8:
                        goto L_020447A8;
                    case 0x020447B4:
                        goto L_020447B4;
                }
                // This unsigned test, (addr - 0x02044566) < 0x2BE, accepts 0x02044566 through
                // 0x02044823 in one compare. Lower addresses wrap to large values and fail it.
                if ((r14_13 & ~1u) - 0x02044566 < 0x2BE)
                {
                    throw JumpError("FUN_02044564", 0x020447F0, r14_13);
                }
                // R14 is captured before IndirectJump runs, and TailJump receives that value
                // together with the entry return address.
                var r14_13_indirect = ctx.R14;
                IndirectJump(ctx, r14_13);
                TailJump(ctx, r14_13_indirect, _returnAddress);
            }
            // Bit 0 of the return address goes into CPSR bit 5, the Thumb state flag. The mask 255
            // is passed unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14_13 & 1u) << 5), 255);
        }
    }
}
