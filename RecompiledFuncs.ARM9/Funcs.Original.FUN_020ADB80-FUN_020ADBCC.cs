/*
 * Two Thumb routines run against a shared RecompContext register file and the global Memory and
 * Scheduler state. FUN_020ADB80 compares two records reached through R1 and R2 and writes a
 * one-byte verdict through the pointer the caller passed in R3. It returns 1 in R0, except when
 * FUN_020ACCA0 reports zero; then it returns 0 and writes nothing. FUN_020ADBCC checks the record
 * at R1: when its first word is 0x05000004 it asks FUN_020181DC first, and otherwise it returns 1
 * for a zero second word and 0 for any other. Both keep their stack frame in Memory, charge cycles
 * for each instruction, and can be re-entered mid-body through pending resumes.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Entry: 0x020adb80 — FUN_020ADB80
        public static void FUN_020ADB80(RecompContext ctx)
        {
            // THUMB
            Recomp.NoteEntry(0x020adb80);
            // This is the caller's return address with the Thumb bit cleared; each pop compares
            // the popped address with it to tell an ordinary return from a jump back into this
            // body.
            uint entryTag = ctx.R14 & ~1u;
            // While the runtime replays a suspended call chain, the pending address picks the
            // label to continue from, so the prologue and its push are not repeated.
            if (Recomp.HasPendingResume)
            {
                // The first address that TakePendingResume accepts picks the label; 0x020adbae is
                // the instruction after the call to FUN_020ACCA0, and the others are branch
                // targets.
                if (Recomp.TakePendingResume(0x020adb98U)) goto Resume_0;
                if (Recomp.TakePendingResume(0x020adb9aU)) goto Resume_1;
                if (Recomp.TakePendingResume(0x020adb9cU)) goto Resume_2;
                if (Recomp.TakePendingResume(0x020adbaeU)) goto Resume_3;
                if (Recomp.TakePendingResume(0x020adbb6U)) goto Resume_4;
                if (Recomp.TakePendingResume(0x020adbc0U)) goto Resume_5;
                if (Recomp.TakePendingResume(0x020adbc2U)) goto Resume_6;
                if (Recomp.TakePendingResume(0x020adbc4U)) goto Resume_7;
                if (Recomp.TakePendingResume(0x020adbc6U)) goto Resume_8;
            }
            // 0x020adb80: push {r2-r6, lr} (6 Thumb sequential fetches)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adb80U, 6, true);
            Recomp.NoteBlock(ctx, 0x020adb80U);
            // Scheduled events are serviced only here at the entry block, after the push fetch
            // cost is added; the rest of the body never checks again.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020adb80U);
            {
                // The push stores six registers upward from SP-24, so the saved R2 sits at the new
                // SP and the return address at SP+20; for example, SP 0x02100000 puts R2 at
                // 0x020FFFE8 and LR at 0x020FFFFC.
                uint _sp = ctx.R13;
                uint _addr = _sp - 24u;
                Memory.Write32(_addr, ctx.R2);
                Memory.Write32(_addr + 4, ctx.R3);
                Memory.Write32(_addr + 8, ctx.R4);
                Memory.Write32(_addr + 12, ctx.R5);
                Memory.Write32(_addr + 16, ctx.R6);
                Memory.Write32(_addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, true);
                ctx.R13 = _sp - 24u;
            }
            // 0x020adb82: mov r4, r3
            ctx.R4 = ctx.R3;
            // 0x020adb84: ldr r3, [r2]
            ctx.R3 = Loads.Word(ctx.R2);
            // 0x020adb86: ldr r5, [r1]
            ctx.R5 = Loads.Word(ctx.R1);
            // 0x020adb88: cmp r5, r3
            { uint _a = ctx.R5, _b = ctx.R3, _r = (uint)(_a - _b); ctx.Z = _r == 0; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            // 0x020adb8a: bne 0x020adb9c
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020adb9cU, true); goto Resume_2; }
            // Reached when the first words at R1 and R2 are equal; the second words then decide
            // the byte: equal gives 1, unequal gives 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adb80U, 4, true);
            // 0x020adb8c: ldr r1, [r1, #4]
            ctx.R1 = Loads.Word(ctx.R1 + 4);
            // 0x020adb8e: ldr r0, [r2, #4]
            ctx.R0 = Loads.Word(ctx.R2 + 4);
            // 0x020adb90: cmp r1, r0
            { uint _a = ctx.R1, _b = ctx.R0, _r = (uint)(_a - _b); ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            // 0x020adb92: bne 0x020adb98
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020adb98U, true); goto Resume_0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adb80U, 2, true);
            // 0x020adb94: movs r0, #1
            ctx.R0 = 1;
            // The jump skips the movs r0, #0 at Resume_0, so R0 keeps 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020adb9aU, true); goto Resume_1;
        Resume_0:
            // 0x020adb98: movs r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adb80U, 1, true);
            ctx.R0 = 0;
        // This join only charges the fetch of its branch and goes on to the byte store.
        Resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adb80U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020adbc6U, true); goto Resume_8;
        // Reached when the first words differ; both must have bit 26 set before FUN_020ACCA0 is
        // asked.
        Resume_2:
            // 0x020adb9c: movs r6, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adb80U, 2, true) + CPUTiming.FetchCycles(0x020adba0U, 2, true);
            // R6 becomes 1 << 26 = 0x04000000, the mask tested against both first words; a first
            // word such as 0x03FFFFFF fails it, and the byte is 0.
            ctx.R6 = 1;
            // 0x020adb9e: lsls r6, r6, #0x1a
            { uint _a = ctx.R6, _b = 26; uint _r = _a << (int)_b; if (_b != 0) ctx.C = (_a << ((int)_b - 1)) >> 31 != 0; ctx.R6 = _r; }
            // 0x020adba0: tst r5, r6
            { uint _r = (uint)(ctx.R5 & ctx.R6); ctx.Z = _r == 0; }
            // 0x020adba2: beq 0x020adbc4
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020adbc4U, true); goto Resume_7; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adba0U, 2, true);
            // 0x020adba4: tst r3, r6
            { uint _r = (uint)(ctx.R3 & ctx.R6); ctx.N = (int)_r < 0; ctx.Z = _r == 0; }
            // 0x020adba6: beq 0x020adbc4
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020adbc4U, true); goto Resume_7; }
            // Both first words carry bit 26. R3 becomes SP, so the callee gets the address of the
            // lowest stack slot, the one the push filled with the caller's R2; R0, R1 and R2 pass
            // through unchanged.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adba0U, 3, true);
            // 0x020adba8: mov r3, sp
            ctx.R3 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020acca0U, true);
            // 0x020adbaa: bl 0x020acca0
            ctx.R14 = 0x020adbafU;
            // R14 gets the return address with bit 0 set for Thumb, and the active-call entry
            // names 0x020adbae, the same address the entry table maps to Resume_3.
            Recomp.PushActiveCall(0x020adbaeU); Funcs.FUN_020ACCA0(ctx); Recomp.PopActiveCall();
            // If the callee left the runtime unwinding, execution goes on here only when
            // TryResumeAt accepts 0x020adbae; otherwise the method returns at once without running
            // its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020adbaeU)) return;
        // A zero result from FUN_020ACCA0 returns 0 with no byte written; any other result goes on
        // to Resume_4.
        Resume_3:
            // 0x020adbae: cmp r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adba0U, 2, true);
            { uint _a = ctx.R0, _b = 0u, _r = (uint)(_a - _b); ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            // 0x020adbb0: bne 0x020adbb6
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020adbb6U, true); goto Resume_4; }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020adba0U, 2, true);
            // 0x020adbb2: movs r0, #0
            { uint _r = 0u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            // 0x020adbb4: pop {r2-r6, pc}
            uint _ret;
            {
                // The pop reloads R2-R6 and the return address from the six slots written at
                // entry, so R2 comes back from the slot whose address went to the callee in R3.
                uint _sp = ctx.R13;
                uint _addr = _sp;
                ctx.R2 = Memory.Read32(_addr);
                ctx.R3 = Memory.Read32(_addr + 4);
                ctx.R4 = Memory.Read32(_addr + 8);
                ctx.R5 = Memory.Read32(_addr + 12);
                ctx.R6 = Memory.Read32(_addr + 16);
                _ret = Memory.Read32(_addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
                ctx.R13 = _sp + 24u;
                // Bit 0 of the popped address picks Thumb or ARM timing for the return jump.
                Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
                // A return to the caller's address skips the switch; any other target is matched
                // against this body's labels so that a frame returning into it resumes at the
                // right place.
                uint tgt = _ret & ~1u; if (tgt != entryTag)
                { switch (tgt) {
                    case 0x020adb98U: goto Resume_0;
                    case 0x020adb99U: goto default;
                    case 0x020adb9aU: goto Resume_1;
                    case 0x020adb9bU: goto default;
                    case 0x020adb9cU: goto Resume_2;
                    case 0x020adbb6U: goto Resume_4;
                    case 0x020adbc0U: goto Resume_5;
                    case 0x020adbc1U: goto default;
                    case 0x020adbc2U: goto Resume_6;
                    case 0x020adbc3U: goto default;
                    case 0x020adbc4U: goto Resume_7;
                    case 0x020adbc5U: goto default;
                    case 0x020adbc6U: goto Resume_8;
                    default:
                        // The unsigned subtraction turns this into a range test for 0x020adb82 up
                        // to 0x020adbcb, and a target in that range that is no known label throws;
                        // tgt 0x020adb80 wraps to 0xFFFFFFFE, fails the test and goes to
                        // IndirectJump instead.
                        if (tgt - 0x020adb82U < 0x0000004au)
                            throw Recomp.JumpError("FUN_020ADB80", 0x020adbb4U, _ret);
                        // R14 is read before IndirectJump, so TailJump receives the link value as
                        // it stood at the pop.
                        uint _lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _ret);
                        Recomp.TailJump(ctx, _lr, entryTag);
                        break;
                }}
            }
            // Clears CPSR bit 5 (Thumb) and sets it again from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_ret & 1u) << 5), 255); return;
        // The word now in the lowest stack slot, whose address went to FUN_020ACCA0 in R3, decides
        // the byte: zero gives 1, nonzero gives 0.
        Resume_4:
            // 0x020adbb6: ldr r0, [sp]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adba0U, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            // 0x020adbb8: cmp r0, #0
            { uint _a = ctx.R0, _b = 0u, _r = (uint)(_a - _b); ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            // 0x020adbba: bne 0x020adbc0
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020adbc0U, true); goto Resume_5; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adba0U, 2, true);
            // 0x020adbbc: movs r0, #1
            ctx.R0 = 1;
            // The jump skips the movs r0, #0 at Resume_5, so R0 keeps 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020adbc2U, true); goto Resume_6;
        Resume_5:
            // 0x020adbc0: movs r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adbc0U, 1, true);
            ctx.R0 = 0;
        Resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adbc0U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020adbc6U, true); goto Resume_8;
        // Reached when either first word lacks bit 26; the byte is 0.
        Resume_7:
            // 0x020adbc4: movs r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adbc0U, 1, true);
            ctx.R0 = 0;
        // Every path ends here except the zero-result return after FUN_020ACCA0.
        Resume_8:
            // 0x020adbc6: strb r0, [r4]
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020adbc0U, 3, true);
            // Only the low byte of R0, which is 0 or 1 on every path, is stored at the address the
            // caller passed in R3, which R4 has held since entry.
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            // 0x020adbc8: movs r0, #1
            { uint _r = 1u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            // 0x020adbca: pop {r2-r6, pc}
            {
                // This is the same epilogue as at 0x020adbb4, with R0 now 1 and 0x020adbca
                // reported in any jump error.
                uint _sp = ctx.R13;
                uint _addr = _sp;
                ctx.R2 = Memory.Read32(_addr);
                ctx.R3 = Memory.Read32(_addr + 4);
                ctx.R4 = Memory.Read32(_addr + 8);
                ctx.R5 = Memory.Read32(_addr + 12);
                ctx.R6 = Memory.Read32(_addr + 16);
                _ret = Memory.Read32(_addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
                ctx.R13 = _sp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
                uint tgt = _ret & ~1u; if (tgt != entryTag)
                { switch (tgt) {
                    case 0x020adb98U: goto Resume_0;
                    case 0x020adb99U: goto default;
                    case 0x020adb9aU: goto Resume_1;
                    case 0x020adb9bU: goto default;
                    case 0x020adb9cU: goto Resume_2;
                    case 0x020adbb6U: goto Resume_4;
                    case 0x020adbc0U: goto Resume_5;
                    case 0x020adbc1U: goto default;
                    case 0x020adbc2U: goto Resume_6;
                    case 0x020adbc3U: goto default;
                    case 0x020adbc4U: goto Resume_7;
                    case 0x020adbc5U: goto default;
                    case 0x020adbc6U: goto Resume_8;
                    default:
                        if (tgt - 0x020adb82U < 0x0000004au)
                            throw Recomp.JumpError("FUN_020ADB80", 0x020adbcaU, _ret);
                        uint _lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _ret);
                        Recomp.TailJump(ctx, _lr, entryTag);
                        break;
                }}
            }
            // The Thumb bit is set from bit 0 of the popped address, so the caller resumes in the
            // state it was in.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_ret & 1u) << 5), 255);
        }

        // Entry: 0x020adbcc — FUN_020ADBCC
        public static void FUN_020ADBCC(RecompContext ctx)
        {
            // THUMB
            Recomp.NoteEntry(0x020adbcc);
            // As in FUN_020ADB80, this is the caller's return address without its Thumb bit and is
            // used to recognise an ordinary return.
            uint entryTag = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // 0x020adbe8 follows the call to FUN_020181DC; the other three are branch targets.
                if (Recomp.TakePendingResume(0x020adbe8U)) goto Resume_0;
                if (Recomp.TakePendingResume(0x020adbeaU)) goto Resume_1;
                if (Recomp.TakePendingResume(0x020adbf0U)) goto Resume_2;
                if (Recomp.TakePendingResume(0x020adbf4U)) goto Resume_3;
            }
            // 0x020adbcc: push {r4, lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adbc0U, 7, true);
            Recomp.NoteBlock(ctx, 0x020adbccU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020adbccU);
            {
                // The push puts R4 at SP-8 and the return address at SP-4, then lowers SP by 8.
                uint _sp = ctx.R13;
                uint _addr = _sp - 8u;
                Memory.Write32(_addr, ctx.R4);
                Memory.Write32(_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, true);
                ctx.R13 = _sp - 8u;
            }
            // 0x020adbce: mov r4, r1
            ctx.R4 = ctx.R1;
            // 0x020adbd0: movs r0, #1
            ctx.R0 = 1;
            // 0x020adbd2: ldr r1, [r4]
            ctx.R1 = Loads.Word(ctx.R4);
            // 0x020adbd4: lsls r0, r0, #0x18
            ctx.R0 = ctx.R0 << 24;
            // 0x020adbd6: tst r0, r1
            { uint _r = (uint)(ctx.R0 & ctx.R1); ctx.Z = _r == 0; }
            // 0x020adbd8: beq 0x020adbea
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020adbeaU, true); goto Resume_1; }
            // R4 holds the caller's R1 from here on; the first word has bit 24 (0x01000000) set,
            // so it is next compared with a constant.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adbc0U, 3, true);
            // 0x020adbda: ldr r0, [pc, #0x1c]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020adbf8U);
            // The literal-pool word is folded into a constant, but its read from 0x020adbf8 is
            // still charged above.
            ctx.R0 = 0x05000004U;
            // 0x020adbdc: cmp r1, r0
            { uint _a = ctx.R1, _b = ctx.R0, _r = (uint)(_a - _b); ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            // 0x020adbde: bne 0x020adbea
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020adbeaU, true); goto Resume_1; }
            // The first word equals 0x05000004, so FUN_020181DC is called with R0 = 0 and R1 = the
            // record's second word.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adbe0U, 4, true);
            // 0x020adbe0: ldr r1, [r4, #4]
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            // 0x020adbe2: movs r0, #0
            { uint _r = 0u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020181dcU, false);
            // 0x020adbe4: bl 0x020181dc
            ctx.R14 = 0x020adbe9U;
            Recomp.PushActiveCall(0x020adbe8U); Funcs.FUN_020181DC(ctx); Recomp.PopActiveCall();
            // If the callee left the runtime unwinding, this method returns unless TryResumeAt
            // accepts 0x020adbe8.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020adbe8U)) return;
        // This beq reads Z as the callee left it in ctx. The movs r0, #0 before the call set Z, so
        // the branch is taken unless the callee clears Z, and a taken branch returns 1.
        Resume_0:
            // 0x020adbe8: beq 0x020adbf0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adbe0U, 1, true);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020adbf0U, true); goto Resume_2; }
        // Reached when bit 24 is clear, when the word is not 0x05000004, or when the callee
        // cleared Z; a zero second word returns 1 and any other returns 0.
        Resume_1:
            // 0x020adbea: ldr r0, [r4, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020adbe0U, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // 0x020adbec: cmp r0, #0
            { uint _a = ctx.R0, _b = 0u, _r = (uint)(_a - _b); ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            // 0x020adbee: bne 0x020adbf4
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020adbf4U, true); goto Resume_3; }
        Resume_2:
            // 0x020adbf0: movs r0, #1
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020adbe0U, 2, true);
            { uint _r = 1u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            // 0x020adbf2: pop {r4, pc}
            uint _ret;
            {
                // The pop reloads R4 and the return address from the two slots written at entry.
                uint _sp = ctx.R13;
                uint _addr = _sp;
                ctx.R4 = Memory.Read32(_addr);
                _ret = Memory.Read32(_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                ctx.R13 = _sp + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
                uint tgt = _ret & ~1u; if (tgt != entryTag)
                { switch (tgt) {
                    case 0x020adbeaU: goto Resume_1;
                    case 0x020adbf0U: goto Resume_2;
                    case 0x020adbf4U: goto Resume_3;
                    default:
                        // This tests for 0x020adbce up to 0x020adbfb. Target 0x020adbe8 gives
                        // 0x1a, which is below 0x2e, and it is not in the switch, so it throws
                        // even though the entry table accepts it as a resume address.
                        if (tgt - 0x020adbceU < 0x0000002eu)
                            throw Recomp.JumpError("FUN_020ADBCC", 0x020adbf2U, _ret);
                        uint _lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _ret);
                        Recomp.TailJump(ctx, _lr, entryTag);
                        break;
                }}
            }
            // The Thumb bit follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_ret & 1u) << 5), 255); return;
        // Reached when the record's second word is nonzero; the function returns 0.
        Resume_3:
            // 0x020adbf4: movs r0, #0
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020adbe0U, 2, true);
            { uint _r = 0u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            // 0x020adbf6: pop {r4, pc}
            {
                // This is the same epilogue as at 0x020adbf2, reporting 0x020adbf6 in any jump
                // error.
                uint _sp = ctx.R13;
                uint _addr = _sp;
                ctx.R4 = Memory.Read32(_addr);
                _ret = Memory.Read32(_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                ctx.R13 = _sp + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
                uint tgt = _ret & ~1u; if (tgt != entryTag)
                { switch (tgt) {
                    case 0x020adbeaU: goto Resume_1;
                    case 0x020adbf0U: goto Resume_2;
                    case 0x020adbf4U: goto Resume_3;
                    default:
                        if (tgt - 0x020adbceU < 0x0000002eu)
                            throw Recomp.JumpError("FUN_020ADBCC", 0x020adbf6U, _ret);
                        uint _lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _ret);
                        Recomp.TailJump(ctx, _lr, entryTag);
                        break;
                }}
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_ret & 1u) << 5), 255);
        }
    }
}
