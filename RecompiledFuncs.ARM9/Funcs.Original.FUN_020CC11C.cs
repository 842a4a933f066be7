/*
 * Runs the Thumb routine at 0x020CC11C on the register context. It flips the word at offset 0x1C
 * of the block at 0x021AB728. If the word is nonzero, it is cleared and the halfword at offset 4
 * is set to 2. If it is zero, it is set to 1 and that halfword is set to 0. Each path calls a
 * fixed series of other routines through Funcs, passing arguments in R0–R2 and using returned R0
 * values as addresses. Each call site sets a Thumb return address in R14 and is followed by a
 * label where a pending resume re-enters. Cycles are added per block, and due events are handled
 * at entry.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CC11C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CC11Cu);
            // The caller's return address with the Thumb bit cleared; both pops compare their
            // popped return address against it to tell a plain return from a jump elsewhere.
            uint entryReturn = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry with a pending resume, each call-site return address is tried in turn,
            // and a match jumps straight past its call, skipping the prologue; if none matches,
            // the routine runs from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CC12Au)) { goto L_020cc12a; }
                if (Recomp.TakePendingResume(0x020CC132u)) { goto L_020cc132; }
                if (Recomp.TakePendingResume(0x020CC13Cu)) { goto L_020cc13c; }
                if (Recomp.TakePendingResume(0x020CC142u)) { goto L_020cc142; }
                if (Recomp.TakePendingResume(0x020CC148u)) { goto L_020cc148; }
                if (Recomp.TakePendingResume(0x020CC14Eu)) { goto L_020cc14e; }
                if (Recomp.TakePendingResume(0x020CC152u)) { goto L_020cc152; }
                if (Recomp.TakePendingResume(0x020CC156u)) { goto L_020cc156; }
                if (Recomp.TakePendingResume(0x020CC15Au)) { goto L_020cc15a; }
                if (Recomp.TakePendingResume(0x020CC160u)) { goto L_020cc160; }
                if (Recomp.TakePendingResume(0x020CC166u)) { goto L_020cc166; }
                if (Recomp.TakePendingResume(0x020CC16Au)) { goto L_020cc16a; }
                if (Recomp.TakePendingResume(0x020CC172u)) { goto L_020cc172; }
                if (Recomp.TakePendingResume(0x020CC176u)) { goto L_020cc176; }
                if (Recomp.TakePendingResume(0x020CC184u)) { goto L_020cc184; }
                if (Recomp.TakePendingResume(0x020CC188u)) { goto L_020cc188; }
            }
            // cycles: entry block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC100u, 2, true) + CPUTiming.FetchCycles(0x020CC120u, 3, true);
            Recomp.NoteBlock(ctx, 0x020CC11Cu);
            // cycles: block boundary
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020CC11Cu); }
            // [020cc11c] push {r4, r5, r6, lr}
            uint spBefore = ctx.R13;
            // push stores four words in ascending address order below SP: R4 at SP-16, R5 at
            // SP-12, R6 at SP-8 and LR at SP-4, so a pop reading upward from the new SP restores
            // them in the same order.
            uint saveBase = spBefore - 16u;
            Memory.Write32(saveBase, ctx.R4);
            Memory.Write32(saveBase + 4u, ctx.R5);
            Memory.Write32(saveBase + 8u, ctx.R6);
            Memory.Write32(saveBase + 12u, ctx.R14);
            // cycles: stack-save block
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 4, true);
            // SP drops by 16 only after all four writes, as for a full-descending stack; each pop
            // adds the 16 back.
            ctx.R13 = spBefore - 16u;
            // cycles: pool/literal fetch ldr .literal_20cc190
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CC190u);
            // [020cc11e] ldr r4, [pc, #0x70]
            ctx.R4 = 0x021AB728u;
            // [020cc120] ldr r0, [r4, #0x1c]
            ctx.R0 = Loads.Word((ctx.R4 + 28u));
            // cmp r0, #0 on the word at R4+0x1C: subtracting zero always sets C and clears V, so Z
            // alone decides the branch; R0 = 5 falls through to the clearing path, R0 = 0 branches
            // to L_020cc166.
            uint cc16 = ctx.R0;
            uint cc17 = 0u;
            uint cc18 = (uint)(cc16 - cc17);
            ctx.N = ((int)cc18 < 0);
            ctx.Z = (cc18 == 0);
            ctx.C = (cc16 >= cc17);
            ctx.V = (int)((cc16 ^ cc17) & (cc16 ^ cc18)) < 0;
            // [020cc124] beq #0x20cc166
            if (ctx.Z)
            {
                // cycles: branch taken
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC166u, true);
                // A zero word skips to the path that sets it to 1.
                goto L_020cc166;
            }
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC120u, 2, true);
            // cycles: direct call
            // [020cc126] bl #0x20cc074
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC074u, true);
            // The return address is the instruction after the 4-byte bl with bit 0 set for Thumb:
            // 0x020CC126 + 4 = 0x020CC12A, or 1 gives 0x020CC12B; PushActiveCall, the resume
            // checks and the following label all use the even address.
            ctx.R14 = 0x020cc12bu;
            Recomp.PushActiveCall(0x020CC12Au);
            Funcs.FUN_020CC074(ctx);
            Recomp.PopActiveCall();
            // While unwinding, execution goes on at the next label only if TryResumeAt accepts
            // this call site; otherwise the routine returns at once without restoring R4–R6 or SP.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC12Au)) { return; }
L_020cc12a:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC120u, 4, true);
            // movs r0, #0 sets Z and clears N; the zero is then stored at R4+0x1C, clearing the
            // word that selected this path.
            uint cc19 = 0u;
            ctx.N = ((int)cc19 < 0);
            ctx.Z = (cc19 == 0);
            ctx.R0 = cc19;
            // [020cc12c] str r0, [r4, #0x1c]
            Memory.Write32((ctx.R4 + 28u), ctx.R0);
            // cycles: direct call
            // [020cc12e] bl #0x20cbdbc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBDBCu, true);
            ctx.R14 = 0x020cc133u;
            Recomp.PushActiveCall(0x020CC132u);
            Funcs.FUN_020CBDBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC132u)) { return; }
L_020cc132:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC120u, 5, true);
            // movs r1, #8 gives the offset for the signed halfword load from the address
            // FUN_020CBDBC returned in R0; a halfword of 0xFFFE becomes R0 = 0xFFFFFFFE.
            uint cc1a = 8u;
            ctx.N = ((int)cc1a < 0);
            ctx.Z = (cc1a == 0);
            ctx.R1 = cc1a;
            // [020cc134] ldrsh r0, [r0, r1]
            ctx.R0 = Loads.SignedHalfword((ctx.R0 + ctx.R1));
            // [020cc136] ldr r1, [r4, #0x2c]
            ctx.R1 = Loads.Word((ctx.R4 + 44u));
            // cycles: direct call
            // [020cc138] bl #0x2020c00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020C00u, true);
            // FUN_02020C00 gets the sign-extended halfword in R0 and the word at R4+0x2C in R1.
            ctx.R14 = 0x020cc13du;
            Recomp.PushActiveCall(0x020CC13Cu);
            Funcs.FUN_02020C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC13Cu)) { return; }
L_020cc13c:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC120u, 2, true) + CPUTiming.FetchCycles(0x020CC140u, 1, true);
            // [020cc13c] ldr r0, [r4, #0x2c]
            ctx.R0 = Loads.Word((ctx.R4 + 44u));
            // cycles: direct call
            // [020cc13e] bl #0x2020aa4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020AA4u, true);
            // The same word at R4+0x2C is passed again, this time in R0, to FUN_02020AA4.
            ctx.R14 = 0x020cc143u;
            Recomp.PushActiveCall(0x020CC142u);
            Funcs.FUN_02020AA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC142u)) { return; }
L_020cc142:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC140u, 3, true);
            // adds r5, r0, #0 copies FUN_02020AA4's result into R5, which lasts across the calls
            // below because this routine saved R5; adding zero leaves C and V clear.
            uint cc1b = ctx.R0;
            uint cc1c = 0u;
            uint cc1d = (uint)(cc1b + cc1c);
            ctx.N = ((int)cc1d < 0);
            ctx.Z = (cc1d == 0);
            ctx.C = (cc1d < cc1b);
            ctx.V = (int)((cc1b ^ cc1d) & (cc1c ^ cc1d)) < 0;
            ctx.R5 = cc1d;
            // cycles: direct call
            // [020cc144] bl #0x20cbdbc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBDBCu, true);
            ctx.R14 = 0x020cc149u;
            Recomp.PushActiveCall(0x020CC148u);
            Funcs.FUN_020CBDBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC148u)) { return; }
// The halfword store keeps only R5's low 16 bits at offset 0xC of the address FUN_020CBDBC
// returned; R5 = 0x00012345 writes 0x2345.
L_020cc148:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC140u, 3, true);
            // [020cc148] strh r5, [r0, #0xc]
            Memory.Write16((ctx.R0 + 12u), (ushort)(ctx.R5));
            // cycles: direct call
            // [020cc14a] bl #0x20cbdbc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBDBCu, true);
            ctx.R14 = 0x020cc14fu;
            Recomp.PushActiveCall(0x020CC14Eu);
            Funcs.FUN_020CBDBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC14Eu)) { return; }
L_020cc14e:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC140u, 2, true);
            // cycles: direct call
            // [020cc14e] bl #0x20cbb74
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBB74u, true);
            // No argument registers are set between FUN_020CBDBC, FUN_020CBB74 and FUN_020CBBF4,
            // so each gets whatever the previous call left in R0–R3.
            ctx.R14 = 0x020cc153u;
            Recomp.PushActiveCall(0x020CC152u);
            Funcs.FUN_020CBB74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC152u)) { return; }
L_020cc152:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC140u, 2, true);
            // cycles: direct call
            // [020cc152] bl #0x20cbbf4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBBF4u, true);
            ctx.R14 = 0x020cc157u;
            Recomp.PushActiveCall(0x020CC156u);
            Funcs.FUN_020CBBF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC156u)) { return; }
L_020cc156:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC140u, 2, true);
            // cycles: direct call
            // [020cc156] bl #0x20cbdbc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBDBCu, true);
            ctx.R14 = 0x020cc15bu;
            Recomp.PushActiveCall(0x020CC15Au);
            Funcs.FUN_020CBDBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC15Au)) { return; }
L_020cc15a:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC140u, 3, true);
            // movs r1, #0 is the second argument to FUN_0201F8DC, with R0 still holding
            // FUN_020CBDBC's result; the zero path makes the same call with R1 = 1.
            uint cc1e = 0u;
            ctx.N = ((int)cc1e < 0);
            ctx.Z = (cc1e == 0);
            ctx.R1 = cc1e;
            // cycles: direct call
            // [020cc15c] bl #0x201f8dc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F8DCu, true);
            ctx.R14 = 0x020cc161u;
            Recomp.PushActiveCall(0x020CC160u);
            Funcs.FUN_0201F8DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC160u)) { return; }
L_020cc160:
;
            // cycles: block
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CC160u, 3, true);
            // movs r0, #2 is the value written as a halfword at R4+4 on this path, where the zero
            // path writes 0.
            uint cc1f = 2u;
            ctx.N = ((int)cc1f < 0);
            ctx.Z = (cc1f == 0);
            ctx.R0 = cc1f;
            // [020cc162] strh r0, [r4, #0x4]
            Memory.Write16((ctx.R4 + 4u), (ushort)(ctx.R0));
            // [020cc164] pop {r4, r5, r6, pc}
            uint spAtPop = ctx.R13;
            // Reads the four words push stored, from the current SP upward: R4, R5, R6, then the
            // return address into returnAddr rather than straight into PC.
            uint restoreBase = spAtPop;
            ctx.R4 = Memory.Read32(restoreBase);
            ctx.R5 = Memory.Read32(restoreBase + 4u);
            ctx.R6 = Memory.Read32(restoreBase + 8u);
            uint returnAddr = Memory.Read32(restoreBase + 12u);
            // cycles: stack-restore block
            Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 4, false);
            ctx.R13 = spAtPop + 16u;
            // Bit 0 of the popped address picks Thumb or ARM timing for the jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0u);
            // A popped address other than the caller's entry return needs handling here; the usual
            // case falls through to the CPSR update and return.
            if ((returnAddr & 0xFFFFFFFEu) != entryReturn)
            {
                // 0x020CC166 is the start of the zero path inside this routine, so execution
                // continues there instead of raising an error.
                if ((returnAddr & 0xFFFFFFFEu) == 0x020CC166u) { goto L_020cc166; }
                // One unsigned compare covers both bounds: 0x020CC11E + 118 = 0x020CC194, so
                // targets 0x020CC11E to 0x020CC193 land inside this routine with no label and
                // throw, while anything lower wraps to a large value and passes on.
                if ((returnAddr & 0xFFFFFFFEu) - 0x020CC11Eu < 118u)
                {
                    throw Recomp.JumpError("FUN_020CC11C", 0x020CC164u, returnAddr);
                }
                // Any other target runs as an indirect jump, with R14 as read before that jump and
                // the entry return handed to TailJump afterwards.
                uint callerReturn = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddr);
                Recomp.TailJump(ctx, callerReturn, entryReturn);
            }
            // Bit 5 of CPSR is the Thumb bit. It is set from bit 0 of the return address and the
            // other bits are left unchanged.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((returnAddr & 1u) << 5)), 255);
            return;
// Reached when the word at R4+0x1C is zero, or when a pop returns to 0x020CC166.
L_020cc166:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC160u, 2, true);
            // cycles: direct call
            // [020cc166] bl #0x20cbdbc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBDBCu, true);
            ctx.R14 = 0x020cc16bu;
            Recomp.PushActiveCall(0x020CC16Au);
            Funcs.FUN_020CBDBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC16Au)) { return; }
L_020cc16a:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC160u, 4, true);
            // R1 = 1 is the argument to FUN_0201F8DC; R5 = 1 is kept across the calls and stored
            // at R4+0x1C at the end, setting the word that was zero.
            ctx.R1 = 1u;
            uint cc21 = 1u;
            ctx.N = ((int)cc21 < 0);
            ctx.Z = (cc21 == 0);
            ctx.R5 = cc21;
            // cycles: direct call
            // [020cc16e] bl #0x201f8dc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F8DCu, true);
            ctx.R14 = 0x020cc173u;
            Recomp.PushActiveCall(0x020CC172u);
            Funcs.FUN_0201F8DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC172u)) { return; }
L_020cc172:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC160u, 2, true);
            // cycles: direct call
            // [020cc172] bl #0x20cbdbc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBDBCu, true);
            ctx.R14 = 0x020cc177u;
            Recomp.PushActiveCall(0x020CC176u);
            Funcs.FUN_020CBDBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC176u)) { return; }
L_020cc176:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC160u, 5, true) + CPUTiming.FetchCycles(0x020CC180u, 2, true);
            // R6 = 0 is written as a byte at offset 0x11 of FUN_020CBDBC's result, that byte is
            // read back sign-extended into R1, and R2 is zeroed before FUN_0201F980; R6 also
            // supplies the 0 stored at R4+4 later.
            ctx.R6 = 0u;
            // [020cc178] strb r6, [r0, #0x11]
            Memory.Write8((ctx.R0 + 17u), (byte)(ctx.R6));
            ctx.R1 = 0x11u;
            // [020cc17c] ldrsb r1, [r0, r1]
            ctx.R1 = (uint)(sbyte)Memory.Read8((ctx.R0 + ctx.R1));
            uint cc22 = 0u;
            ctx.N = ((int)cc22 < 0);
            ctx.Z = (cc22 == 0);
            ctx.R2 = cc22;
            // cycles: direct call
            // [020cc180] bl #0x201f980
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F980u, true);
            ctx.R14 = 0x020cc185u;
            Recomp.PushActiveCall(0x020CC184u);
            Funcs.FUN_0201F980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC184u)) { return; }
L_020cc184:
;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC180u, 2, true);
            // cycles: direct call
            // [020cc184] bl #0x20cc060
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC060u, true);
            ctx.R14 = 0x020cc189u;
            Recomp.PushActiveCall(0x020CC188u);
            Funcs.FUN_020CC060(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC188u)) { return; }
// Sets the word at R4+0x1C to 1 from R5 and the halfword at R4+4 to 0 from R6 before the second
// pop.
L_020cc188:
;
            // cycles: block
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CC180u, 3, true);
            // [020cc188] str r5, [r4, #0x1c]
            Memory.Write32((ctx.R4 + 28u), ctx.R5);
            // [020cc18a] strh r6, [r4, #0x4]
            Memory.Write16((ctx.R4 + 4u), (ushort)(ctx.R6));
            // [020cc18c] pop {r4, r5, r6, pc}
            uint spAtFinalPop = ctx.R13;
            // This pop and its return checks repeat the first exit, reporting 0x020CC18C as the
            // jump-error address.
            uint finalRestoreBase = spAtFinalPop;
            ctx.R4 = Memory.Read32(finalRestoreBase);
            ctx.R5 = Memory.Read32(finalRestoreBase + 4u);
            ctx.R6 = Memory.Read32(finalRestoreBase + 8u);
            uint finalReturnAddr = Memory.Read32(finalRestoreBase + 12u);
            // cycles: stack-restore block
            Scheduler.Cycles -= CPUTiming.SequentialSaving(finalRestoreBase, 4, false);
            ctx.R13 = spAtFinalPop + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(finalReturnAddr, (finalReturnAddr & 1u) != 0u);
            if ((finalReturnAddr & 0xFFFFFFFEu) != entryReturn)
            {
                if ((finalReturnAddr & 0xFFFFFFFEu) == 0x020CC166u) { goto L_020cc166; }
                if ((finalReturnAddr & 0xFFFFFFFEu) - 0x020CC11Eu < 118u)
                {
                    throw Recomp.JumpError("FUN_020CC11C", 0x020CC18Cu, finalReturnAddr);
                }
                uint finalCallerReturn = ctx.R14;
                Recomp.IndirectJump(ctx, finalReturnAddr);
                Recomp.TailJump(ctx, finalCallerReturn, entryReturn);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((finalReturnAddr & 1u) << 5)), 255);
        }
    }
}
