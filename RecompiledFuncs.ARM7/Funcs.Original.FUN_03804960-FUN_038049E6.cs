/*
 * Ports a group of Thumb routines at the addresses in their names onto the shared RecompContext
 * registers and flags, the emulated Memory and Scheduler.Cycles. Each method charges cycles, runs
 * HandleEvents once Cycles reaches NextEvent, and can resume partway through its body after an
 * unwind by taking a pending resume address. Calls set R14 to the return address with bit 0 set,
 * are bracketed by PushActiveCall/PopActiveCall, and return early when unwinding cannot resume
 * here. A return compares the target popped or loaded with the R14 captured on entry.
 * FUN_038049D4, static_1_038049E0 and FUN_038049E6 share one stack frame and call FUN_037FEC48
 * repeatedly until it returns zero.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM7;
using CPUTiming = LibRecomp.ARM7.CPUTiming;
using RecompContext = LibRecomp.RecompContext;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        // 0x03804960
        public static void FUN_03804960(RecompContext ctx) {
            NoteEntry(0x03804960u);
            // Bit 0 of the link register is cleared so the address can be compared with the popped
            // target at exit. For example, 0x0380496B becomes 0x0380496A.
            uint retAddr = ctx.R14 & ~1u;
            // After an unwind, entry jumps straight to the pending label and skips the prologue
            // and the earlier calls. The checks run in order and the first match wins.
            if (HasPendingResume) {
                if (TakePendingResume(0x0380496Au)) goto L_0380496A;
                if (TakePendingResume(0x03804972u)) goto L_03804972;
                if (TakePendingResume(0x03804980u)) goto L_03804980;
                if (TakePendingResume(0x03804984u)) goto L_03804984;
                if (TakePendingResume(0x03804988u)) goto L_03804988;
                if (TakePendingResume(0x0380498Au)) goto L_0380498A;
            }
            // The block's cost is added before the event check, so any event handled here already
            // counts it.
            Scheduler.Cycles += 10;
            NoteBlock(ctx, 0x03804960u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03804960u);
            // PrologueSave8 (push {r3,r4,r5,lr})
            uint origSp = ctx.R13;
            // The frame is four words below SP, lowest address first (R3, R4, R5, saved LR),
            // matching push order. Cycles is then lowered by whatever SequentialSaving returns for
            // four sequential words.
            uint spP = origSp - 16;
            Memory.Write32(spP + 0, ctx.R3);
            Memory.Write32(spP + 4, ctx.R4);
            Memory.Write32(spP + 8, ctx.R5);
            Memory.Write32(spP + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spP, 4);
            ctx.R13 = origSp - 16;
            // R4 is saved in the frame, so R1 stays available in it after the calls.
            ctx.R4 = ctx.R1;
            { uint lhs = ctx.R0; uint rhs = 0u; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R5 = res; }
            Scheduler.Cycles += 4;
            // Bit 0 makes the callee return in Thumb state. The even address is the resume point
            // recorded for unwinding.
            ctx.R14 = 0x0380496Bu;
            PushActiveCall(0x0380496Au);
            Funcs.FUN_037FE740(ctx);
            PopActiveCall();
            // If the callee is unwinding and TryResumeAt does not accept this address, the method
            // returns so the unwind continues outward.
            if (IsUnwinding && !TryResumeAt(0x0380496Au)) return;
L_0380496A:
            Scheduler.Cycles += 10;
            // The callee's R0 result is stored at offset 4 of the block addressed by the original
            // R1.
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            // The literal word at 0x03804990 becomes the argument for FUN_03804994.
            ctx.R0 = Word(0x03804990u);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804973u;
            PushActiveCall(0x03804972u);
            Funcs.FUN_03804994(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804972u)) return;
L_03804972:
            Scheduler.Cycles += 8;
            // Only bit 7 of the result is kept.
            ctx.R1 = 128;
            { uint op1 = ctx.R0 & ctx.R1; ctx.Z = op1 == 0u; ctx.R0 = op1; Memory.Write32(ctx.R4, ctx.R0); }
            // When bit 7 is set, the method skips the second call and returns 1.
            if (!ctx.Z) { Scheduler.Cycles += 4; goto L_03804984; }
            Scheduler.Cycles += 6;
            { uint lhs = ctx.R5; uint rhs = 0u; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804981u;
            PushActiveCall(0x03804980u);
            Funcs.FUN_038049A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804980u)) return;
L_03804980:
            Scheduler.Cycles += 4;
            { uint lhs = ctx.R0; uint rhs = 0u; uint res = lhs - rhs; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0; }
            if (!ctx.Z) { Scheduler.Cycles += 4; goto L_03804988; }
L_03804984:
            Scheduler.Cycles += 4;
            // This is a flag-setting move of 1, so N and Z are cleared.
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1;
            Scheduler.Cycles += 4;
            goto L_0380498A;
L_03804988:
            Scheduler.Cycles += 2;
            ctx.N = false;
            // This is a flag-setting move of 0, so Z is set.
            ctx.Z = true;
            ctx.R0 = 0;
L_0380498A:
            // PopReturn8 (pop {r3,r4,r5,pc})
            Scheduler.Cycles += 10;
            // The first three frame words restore R3, R4 and R5.
            uint spQ = ctx.R13;
            uint spR = spQ;
            ctx.R3 = Memory.Read32(spR + 0);
            ctx.R4 = Memory.Read32(spR + 4);
            ctx.R5 = Memory.Read32(spR + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spR, 3);
            ctx.R13 = spQ + 12;
            uint spS = ctx.R13;
            uint spT = spS;
            // The fourth word, the saved LR, is loaded into R3 as the jump target and overwrites
            // the R3 just restored. SP ends 16 above its value after the push.
            ctx.R3 = Memory.Read32(spT + 0);
            ctx.R13 = spS + 4;
            uint popTgtU = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTgtU, (popTgtU & 1u) != 0);
            // A target equal to the entry R14 is the normal return. Any other target is dispatched
            // below.
            if ((popTgtU & ~1u) != retAddr) {
                switch (popTgtU & ~1u) {
                    case 0x03804984u: goto L_03804984;
                    case 0x03804988u: goto L_03804988;
                    case 0x0380498Au: goto L_0380498A;
                    default: {
                        // The unsigned subtraction wraps lower addresses to large values, so one
                        // compare covers 0x03804962 to 0x0380498F. A target in that range that is
                        // not a listed label raises JumpError.
                        if ((popTgtU & ~1u) - 0x03804962u < 46u) throw JumpError("FUN_03804960", 0x0380498Eu, popTgtU);
                        uint retAddrV = ctx.R14;
                        // Targets outside the body run through IndirectJump, then TailJump
                        // receives the R14 held before that jump and the entry return address.
                        IndirectJump(ctx, popTgtU);
                        TailJump(ctx, retAddrV, retAddr);
                        break;
                    }
                }
            }
            // CPSR bit 5 (the Thumb flag) is set from bit 0 of the return address, so the state
            // after return follows the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popTgtU & 1u) << 5), 0xFF);
        }

        // 0x03804994
        public static void FUN_03804994(RecompContext ctx) {
            NoteEntry(0x03804994u);
            uint retAddr = ctx.R14 & ~1u;
            // The entry cost is charged only when not resuming at 0x03804998.
            if (!HasPendingResume || !TakePendingResume(0x03804998u)) {
                Scheduler.Cycles += 2;
                NoteBlock(ctx, 0x03804994u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03804994u);
                Scheduler.Cycles += 4;
            }
            while (true) {
                Scheduler.Cycles += 4;
                // The target is the literal word at 0x0380499C and is reloaded on every pass. Jump
                // cycles are charged with the Thumb argument false.
                uint popTgtU = Word(0x0380499Cu);
                Scheduler.Cycles += CPUTiming.JumpCycles(popTgtU, false);
                if ((popTgtU & ~1u) != retAddr) {
                    // A target equal to the method's own resume address repeats the load.
                    if ((popTgtU & ~1u) == 0x03804998u) {
                        continue;
                    }
                    // Targets from 0x03804996 to 0x0380499B lie inside this routine and raise
                    // JumpError.
                    if ((popTgtU & ~1u) - 0x03804996u < 6u) throw JumpError("FUN_03804994", 0x03804998u, popTgtU);
                    uint retAddrV = ctx.R14;
                    IndirectJump(ctx, popTgtU);
                    TailJump(ctx, retAddrV, retAddr);
                }
                break;
            }
            // The Thumb flag is taken from R14 here, not from the loaded target.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // 0x038049A0
        public static void FUN_038049A0(RecompContext ctx) {
            NoteEntry(0x038049A0u);
            uint retAddr = ctx.R14 & ~1u;
            // This routine has the same layout as FUN_03804994, with a resume point at 0x038049A4
            // and the literal at 0x038049A8.
            if (!HasPendingResume || !TakePendingResume(0x038049A4u)) {
                Scheduler.Cycles += 2;
                NoteBlock(ctx, 0x038049A0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x038049A0u);
                Scheduler.Cycles += 4;
            }
            while (true) {
                Scheduler.Cycles += 4;
                uint popTgtU = Word(0x038049A8u);
                Scheduler.Cycles += CPUTiming.JumpCycles(popTgtU, false);
                if ((popTgtU & ~1u) != retAddr) {
                    if ((popTgtU & ~1u) == 0x038049A4u) {
                        continue;
                    }
                    // The rejected range is 0x038049A2 to 0x038049A7.
                    if ((popTgtU & ~1u) - 0x038049A2u < 6u) throw JumpError("FUN_038049A0", 0x038049A4u, popTgtU);
                    uint retAddrV = ctx.R14;
                    IndirectJump(ctx, popTgtU);
                    TailJump(ctx, retAddrV, retAddr);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // 0x038049AC
        public static void FUN_038049AC(RecompContext ctx) {
            NoteEntry(0x038049ACu);
            uint retAddr = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x038049BAu)) goto L_038049BA;
                if (TakePendingResume(0x038049C0u)) goto L_038049C0;
            }
            Scheduler.Cycles += 12;
            NoteBlock(ctx, 0x038049ACu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x038049ACu);
            // PrologueSave4 (push {r4,lr})
            uint origSp = ctx.R13;
            uint spU = origSp - 8;
            Memory.Write32(spU + 0, ctx.R4);
            Memory.Write32(spU + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spU, 2);
            ctx.R13 = origSp - 8;
            // R1 is kept in R4, and the word it points to is loaded into R1 for the zero test.
            ctx.R4 = ctx.R1;
            ctx.R1 = Word(ctx.R4);
            { uint lhs = ctx.R1; uint rhs = 0u; uint res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0; }
            // Only a zero word causes FUN_038049C8 to be called first. Both paths then reach
            // 0x038049BA.
            if (!ctx.Z) { Scheduler.Cycles += 4; }
            else { Scheduler.Cycles += 4; Scheduler.Cycles += 4; ctx.R14 = 0x038049BBu; PushActiveCall(0x038049BAu); Funcs.FUN_038049C8(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x038049BAu)) return; }
L_038049BA:
            Scheduler.Cycles += 8;
            // The word at offset 4 of the same block is the argument for FUN_037FE74C.
            ctx.R0 = Word(ctx.R4 + 4);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x038049C1u;
            PushActiveCall(0x038049C0u);
            Funcs.FUN_037FE74C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038049C0u)) return;
L_038049C0:
            // PopReturn4 (pop {r4,pc})
            Scheduler.Cycles += 10;
            uint spV = ctx.R13;
            uint spW = spV;
            // The frame pushed here holds R4 and the saved LR, which is loaded into R3 as the
            // target.
            ctx.R4 = Memory.Read32(spW + 0);
            ctx.R13 = spV + 4;
            uint spX = ctx.R13;
            uint spY = spX;
            ctx.R3 = Memory.Read32(spY + 0);
            ctx.R13 = spX + 4;
            uint popTgtU = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTgtU, (popTgtU & 1u) != 0);
            if ((popTgtU & ~1u) != retAddr) {
                // 0x038049BA is the only label in this method that a popped target can enter.
                if ((popTgtU & ~1u) == 0x038049BAu) goto L_038049BA;
                // Other targets from 0x038049AE to 0x038049C5 raise JumpError.
                if ((popTgtU & ~1u) - 0x038049AEu < 24u) throw JumpError("FUN_038049AC", 0x038049C4u, popTgtU);
                uint retAddrZ = ctx.R14;
                IndirectJump(ctx, popTgtU);
                TailJump(ctx, retAddrZ, retAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popTgtU & 1u) << 5), 0xFF);
        }

        // 0x038049C8
        public static void FUN_038049C8(RecompContext ctx) {
            NoteEntry(0x038049C8u);
            uint retAddr = ctx.R14 & ~1u;
            // This routine has the same layout as FUN_03804994, with the literal at 0x038049D0.
            if (!HasPendingResume || !TakePendingResume(0x038049CCu)) {
                Scheduler.Cycles += 2;
                NoteBlock(ctx, 0x038049C8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x038049C8u);
                Scheduler.Cycles += 4;
            }
            while (true) {
                Scheduler.Cycles += 4;
                uint popTgtU = Word(0x038049D0u);
                Scheduler.Cycles += CPUTiming.JumpCycles(popTgtU, false);
                if ((popTgtU & ~1u) != retAddr) {
                    if ((popTgtU & ~1u) == 0x038049CCu) {
                        continue;
                    }
                    // The rejected range is 0x038049CA to 0x038049CF.
                    if ((popTgtU & ~1u) - 0x038049CAu < 6u) throw JumpError("FUN_038049C8", 0x038049CCu, popTgtU);
                    uint retAddrV = ctx.R14;
                    IndirectJump(ctx, popTgtU);
                    TailJump(ctx, retAddrV, retAddr);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // 0x038049D4
        public static void FUN_038049D4(RecompContext ctx) {
            NoteEntry(0x038049D4u);
            uint retAddr = ctx.R14 & ~1u;
            Scheduler.Cycles += 12;
            NoteBlock(ctx, 0x038049D4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x038049D4u);
            // PrologueSave8 (push {r3,r4,r5,r6,r7,lr})
            uint origSp = ctx.R13;
            uint spZ = origSp - 24;
            Memory.Write32(spZ + 0, ctx.R3);
            Memory.Write32(spZ + 4, ctx.R4);
            Memory.Write32(spZ + 8, ctx.R5);
            Memory.Write32(spZ + 12, ctx.R6);
            Memory.Write32(spZ + 16, ctx.R7);
            Memory.Write32(spZ + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spZ, 6);
            ctx.R13 = origSp - 24;
            { uint lhs = ctx.R0; uint rhs = 0u; uint res = lhs + rhs; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R5 = res; }
            // These values feed the loop. R6 becomes R0, R5 becomes R1 and R7 becomes R2 for
            // FUN_037FEC48, and R4 becomes R0 for FUN_037FB290.
            ctx.R4 = 1;
            ctx.R6 = 13;
            ctx.N = false;
            ctx.Z = true;
            ctx.R7 = 0;
            Scheduler.Cycles += 4;
            uint retAddrA = ctx.R14;
            // FUN_038049E6 is entered directly, with no PushActiveCall and with R14 unchanged, so
            // it continues this method's frame.
            Funcs.FUN_038049E6(ctx);
            TailJump(ctx, retAddrA, retAddr);
        }

        // 0x038049E0
        public static void static_1_038049E0(RecompContext ctx) {
            NoteEntry(0x038049E0u);
            Scheduler.Cycles += 6;
            NoteBlock(ctx, 0x038049E0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x038049E0u);
            { uint lhs = ctx.R4; uint rhs = 0u; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x038049E7u;
            PushActiveCall(0x038049E6u);
            Funcs.FUN_037FB290(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038049E6u)) return;
            // After FUN_037FB290 returns, control re-enters FUN_038049E6, which calls FUN_037FEC48
            // again.
            Funcs.FUN_038049E6(ctx);
        }

        // 0x038049E6
        public static void FUN_038049E6(RecompContext ctx) {
            NoteEntry(0x038049E6u);
            uint retAddr = ctx.R14 & ~1u;
            // Resuming at 0x038049F0 skips the call and goes straight to testing its result in R0.
            if (!HasPendingResume || !TakePendingResume(0x038049F0u)) {
                Scheduler.Cycles += 10;
                NoteBlock(ctx, 0x038049E6u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x038049E6u);
                // The call gets R0 = R6, R1 = R5 and R2 = R7. With the values set by FUN_038049D4,
                // that is 13, the original R0 and 0.
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R5;
                { uint lhs = ctx.R7; uint rhs = 0u; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R2 = res; }
                Scheduler.Cycles += 4;
                ctx.R14 = 0x038049F1u;
                PushActiveCall(0x038049F0u);
                Funcs.FUN_037FEC48(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x038049F0u)) return;
            }
            Scheduler.Cycles += 4;
            { uint lhs = ctx.R0; uint rhs = 0u; uint res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0; }
            // A nonzero result goes around the loop through static_1_038049E0. Only a zero result
            // reaches the pop below.
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                uint retAddrLoop = ctx.R14;
                Funcs.static_1_038049E0(ctx);
                TailJump(ctx, retAddrLoop, retAddr);
                return;
            }
            Scheduler.Cycles += 10;
            // The frame is popped as five registers, R3 to R7, followed by the saved LR, which
            // lands in R3 as the target. SP ends 24 above its value after the push in
            // FUN_038049D4.
            uint spTailG = ctx.R13;
            uint spTailH = spTailG;
            ctx.R3 = Memory.Read32(spTailH + 0);
            ctx.R4 = Memory.Read32(spTailH + 4);
            ctx.R5 = Memory.Read32(spTailH + 8);
            ctx.R6 = Memory.Read32(spTailH + 12);
            ctx.R7 = Memory.Read32(spTailH + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spTailH, 5);
            ctx.R13 = spTailG + 20;
            uint spTailI = ctx.R13;
            uint spTailJ = spTailI;
            ctx.R3 = Memory.Read32(spTailJ + 0);
            ctx.R13 = spTailI + 4;
            uint popTgtU = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTgtU, (popTgtU & 1u) != 0);
            if ((popTgtU & ~1u) != retAddr) {
                // Targets from 0x038049E8 to 0x038049F9 raise JumpError.
                if ((popTgtU & ~1u) - 0x038049E8u < 18u) throw JumpError("FUN_038049E6", 0x038049F8u, popTgtU);
                uint retAddrA = ctx.R14;
                IndirectJump(ctx, popTgtU);
                TailJump(ctx, retAddrA, retAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popTgtU & 1u) << 5), 0xFF);
        }
    }
}
