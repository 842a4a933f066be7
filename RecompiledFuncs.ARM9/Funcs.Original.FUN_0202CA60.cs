/*
 * Emulates an ARM9 Thumb routine at 0x0202CA60 on the shared register context. It takes an object
 * pointer in R0 and two extra values in R1 and R2. It returns 255 when bit 2 of the flag word at
 * offset 100 is clear, and 0 when the word at offset 68 is zero. Otherwise it calls FUN_02022E48
 * and returns that call's result. After that call it picks a word pair (offsets 72/80 or 76/84)
 * from a two-bit field of the flag word and passes the first word to FUN_02029BE4. When bit 3 is
 * set, it passes the second word to FUN_02029B08 (preceded by FUN_02022F58 unless bit 4 is set)
 * and then clears bit 3.
 */
using NTRModern.ARM9;
using Recomp = LibRecomp.ARM9.Recomp;
using Loads = LibRecomp.ARM9.Loads;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202CA60(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202CA60u);
            // This is the caller's return address with the Thumb bit masked off. A popped PC equal
            // to it means an ordinary return rather than a jump somewhere else.
            var __tailReturn = ctx.R14 & ~1u;
            // ---- resume landing pad (PC reloaded after bl yields) ----
            if (Recomp.HasPendingResume)
            {
                // On re-entry after a callee yielded, TakePendingResume consumes a matching saved
                // address and execution continues at that label instead of rerunning the prologue.
                if (Recomp.TakePendingResume(0x0202CA76u)) goto L_0202CA76;
                if (Recomp.TakePendingResume(0x0202CA94u)) goto L_0202CA94;
                if (Recomp.TakePendingResume(0x0202CAB0u)) goto L_0202CAB0;
                if (Recomp.TakePendingResume(0x0202CAB4u)) goto L_0202CAB4;
                if (Recomp.TakePendingResume(0x0202CAC0u)) goto L_0202CAC0;
                if (Recomp.TakePendingResume(0x0202CAD6u)) goto L_0202CAD6;
                if (Recomp.TakePendingResume(0x0202CAE4u)) goto L_0202CAE4;
                if (Recomp.TakePendingResume(0x0202CAECu)) goto L_0202CAEC;
                if (Recomp.TakePendingResume(0x0202CAF0u)) goto L_0202CAF0;
                if (Recomp.TakePendingResume(0x0202CAF2u)) goto L_0202CAF2;
            }
            // Charges the fetch cost of the first nine-instruction block, then lets due scheduler
            // events run before any guest register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CA60u, 9, true);
            Recomp.NoteBlock(ctx, 0x0202CA60u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            { Recomp.HandleEvents(ctx, 0x0202CA60u); }
            {
                // Pushes R4, R5, R6 and LR into four words below the stack pointer in ascending
                // register order. SequentialSaving refunds the cycles a burst transfer saves, and
                // the pointer is lowered only after all four writes.
                uint __t0 = ctx.R13;
                uint __base = __t0 - 16u;
                Memory.Write32(__base, ctx.R4);
                Memory.Write32(__base + 4u, ctx.R5);
                Memory.Write32(__base + 8u, ctx.R6);
                Memory.Write32(__base + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 4, true);
                ctx.R13 = __t0 - 16u;
            }
            // Reserves 16 bytes of locals, so the saved registers now sit at sp+16..sp+31. The
            // epilogue undoes both adjustments in one step.
            ctx.R13 = ctx.R13 - 16u;
            // R5 keeps the object pointer for the whole routine. R4 keeps the incoming R1 until
            // the word-pair choice after the first call overwrites it.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 100u);
            ctx.R4 = ctx.R1;
            // Shifting left 29 and then right 31 isolates bit 2 of the word at offset 100, and Z
            // is set when that bit is clear. Example: a flag word of 0x4 gives 1, and 0x3 gives 0.
            ctx.R0 = ctx.R0 << 29;
            // A flag-setting copy of the incoming R2 into R3, where it stays untouched until it
            // becomes the fourth register argument of FUN_02022E48.
            uint __t2 = ctx.R2;
            uint __t3 = 0u;
            uint __t4 = __t2 + __t3;
            ctx.V = ((int)(__t2 ^ __t4) & (int)(__t3 ^ __t4)) < 0;
            ctx.R3 = __t4;
            uint __t5 = ctx.R0 >> 31;
            ctx.Z = (__t5 == 0u);
            ctx.C = (ctx.R0 & (1u << 30)) != 0;
            ctx.R0 = __t5;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CA76u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CA60u, 2, true);
                // Bit 2 is clear, so the routine returns 255 straight through the shared epilogue
                // and skips every call.
                uint __t8 = 255u;
                ctx.N = ((int)__t8) < 0;
                ctx.Z = (__t8 == 0u);
                ctx.R0 = __t8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CAF2u, true);
                goto L_0202CAF2;
            }
            L_0202CA76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CA60u, 3, true);
            // The word at offset 68 doubles as R0, the first argument of FUN_02022E48. When it is
            // zero the routine returns 0 without calling anything.
            ctx.R0 = Loads.Word(ctx.R5 + 68u);
            {
                uint __t10 = ctx.R0;
                uint __t11 = 0u;
                uint __t12 = __t10 - __t11;
                ctx.Z = (__t12 == 0u);
                ctx.C = __t10 >= __t11;
                ctx.V = ((int)(__t10 ^ __t11) & (int)(__t10 ^ __t12)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CAF0u, true);
                goto L_0202CAF0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CA60u, 2, true) + CPUTiming.FetchCycles(0x0202CA80u, 10, true);
            // Builds three stack arguments for FUN_02022E48: the address object+128, the address
            // object+130, and the address of the local slot at sp+12.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 128u;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 130u;
            Memory.Write32(ctx.R13 + 4u, ctx.R1);
            ctx.R1 = ctx.R13 + 12u;
            Memory.Write32(ctx.R13 + 8u, ctx.R1);
            // Register arguments for the call: R0 is the word at offset 68, R1 the word at offset
            // 88, R2 the incoming R1 and R3 the incoming R2.
            ctx.R1 = Loads.Word(ctx.R5 + 88u);
            uint __t20 = ctx.R4;
            uint __t21 = 0u;
            uint __t22 = __t20 + __t21;
            ctx.N = ((int)__t22) < 0;
            ctx.Z = (__t22 == 0u);
            ctx.C = __t22 < __t20;
            ctx.V = ((int)(__t20 ^ __t22) & (int)(__t21 ^ __t22)) < 0;
            ctx.R2 = __t22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022E48u, true);
            // Sets the return address with the Thumb bit. The push and pop around the call record
            // the active call site so an unwinding callee can resume at L_0202CA94. If unwinding
            // cannot resume here, the routine returns at once.
            ctx.R14 = 0x0202CA95u;
            Recomp.PushActiveCall(0x0202CA94u);
            Funcs.FUN_02022E48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202CA94u)) return;
            L_0202CA94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CA80u, 5, true);
            ctx.R2 = Loads.Word(ctx.R5 + 100u);
            {
                uint __t27 = ctx.R0;
                uint __t28 = 0u;
                uint __t29 = __t27 + __t28;
                ctx.V = ((int)(__t27 ^ __t29) & (int)(__t28 ^ __t29)) < 0;
                // The result of FUN_02022E48 is parked in R6. Every path that reached the call
                // returns this value.
                ctx.R6 = __t29;
            }
            // Shifting left 23 and then right 30 extracts the two-bit field at bits 7–8 of the
            // re-read flag word. Z is set when both bits are clear, which selects the offset 72/80
            // pair.
            ctx.R0 = ctx.R2 << 23;
            uint __t30 = ctx.R0 >> 30;
            ctx.Z = (__t30 == 0u);
            ctx.R0 = __t30;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CAB0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CA80u, 1, true) + CPUTiming.FetchCycles(0x0202CAA0u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202CAF8u);
                // The mask 4294966911 clears bits 7 and 8, and OR-ing 1<<8 then sets bit 8. A
                // nonzero field is therefore rewritten to 2 and stored back: a field of 3 (0x180)
                // becomes 0x100. This branch uses the words at offsets 76 and 84.
                ctx.R1 = 4294966911u;
                ctx.R0 = Loads.Word(ctx.R5 + 76u);
                ctx.R2 = ctx.R2 & ctx.R1;
                ctx.R1 = 1u;
                ctx.R1 = ctx.R1 << 8;
                ctx.R1 = ctx.R1 | ctx.R2;
                ctx.R4 = Loads.Word(ctx.R5 + 84u);
                Memory.Write32(ctx.R5 + 100u, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CAB4u, true);
                goto L_0202CAB4;
            }
            L_0202CAB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CAA0u, 2, true);
            // The field is zero, so R0 takes the word at offset 72 and R4 the word at offset 80,
            // replacing the incoming R1 that R4 held.
            ctx.R0 = Loads.Word(ctx.R5 + 72u);
            ctx.R4 = Loads.Word(ctx.R5 + 80u);
            L_0202CAB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CAA0u, 6, true);
            // R3 becomes 2<<30, i.e. 0x80000000. Together with R1 from offset 88, R2 set to zero
            // and R0 from the chosen pair, these are the arguments of FUN_02029BE4.
            ctx.R3 = 2u;
            ctx.R1 = Loads.Word(ctx.R5 + 88u);
            ctx.R2 = 0u;
            {
                uint __t34 = ctx.R3 << 30;
                ctx.N = ((int)__t34) < 0;
                ctx.Z = (__t34 == 0u);
                ctx.C = (ctx.R3 & 4u) != 0;
                ctx.R3 = __t34;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029BE4u, true);
            ctx.R14 = 0x0202CAC1u;
            Recomp.PushActiveCall(0x0202CAC0u);
            Funcs.FUN_02029BE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202CAC0u)) return;
            L_0202CAC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CAC0u, 4, true);
            // Bit 3 of the flag word, re-read after the call, gates the second half. When it is
            // clear, the routine goes straight to returning the saved result.
            ctx.R0 = Loads.Word(ctx.R5 + 100u);
            ctx.R1 = ctx.R0 << 28;
            uint __t36 = ctx.R1 >> 31;
            ctx.Z = (__t36 == 0u);
            ctx.R1 = __t36;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CAECu, true);
                goto L_0202CAEC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CAC0u, 3, true);
            // Bit 4, isolated the same way, decides whether FUN_02022F58 runs first. It is called,
            // with the words at offsets 68 and 92, only when bit 4 is clear.
            ctx.R0 = ctx.R0 << 27;
            uint __t38 = ctx.R0 >> 31;
            ctx.N = ((int)__t38) < 0;
            ctx.Z = (__t38 == 0u);
            ctx.C = (ctx.R0 & (1u << 30)) != 0;
            ctx.R0 = __t38;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CAD6u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CAC0u, 4, true);
                ctx.R0 = Loads.Word(ctx.R5 + 68u);
                ctx.R1 = Loads.Word(ctx.R5 + 92u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02022F58u, true);
                ctx.R14 = 0x0202CAD7u;
                Recomp.PushActiveCall(0x0202CAD6u);
                Funcs.FUN_02022F58(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202CAD6u)) return;
            }
            L_0202CAD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CAC0u, 5, true) + CPUTiming.FetchCycles(0x0202CAE0u, 2, true);
            // FUN_02029B08 receives the second word of the chosen pair (offset 80 or 84, held in
            // R4 across the earlier calls), the word at offset 92, zero and 0x80000000.
            ctx.R3 = 2u;
            ctx.R1 = Loads.Word(ctx.R5 + 92u);
            {
                uint __t44 = ctx.R4;
                uint __t45 = 0u;
                uint __t46 = __t44 + __t45;
                ctx.V = ((int)(__t44 ^ __t46) & (int)(__t45 ^ __t46)) < 0;
                ctx.R0 = __t46;
            }
            ctx.R2 = 0u;
            {
                uint __t47 = ctx.R3 << 30;
                ctx.N = ((int)__t47) < 0;
                ctx.Z = (__t47 == 0u);
                ctx.C = (ctx.R3 & 4u) != 0;
                ctx.R3 = __t47;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029B08u, true);
            ctx.R14 = 0x0202CAE5u;
            Recomp.PushActiveCall(0x0202CAE4u);
            Funcs.FUN_02029B08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202CAE4u)) return;
            L_0202CAE4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CAE0u, 4, true);
            // Clears bit 3 (mask 8) of the flag word and writes it back. The word is read fresh
            // because calls have run since the last read.
            ctx.R1 = Loads.Word(ctx.R5 + 100u);
            ctx.R0 = 8u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write32(ctx.R5 + 100u, ctx.R1);
            L_0202CAEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CAE0u, 2, true);
            {
                // Moves the saved FUN_02022E48 result into R0 as the return value.
                uint __t50 = ctx.R6;
                uint __t51 = 0u;
                uint __t52 = __t50 + __t51;
                ctx.N = ((int)__t52) < 0;
                ctx.Z = (__t52 == 0u);
                ctx.C = __t52 < __t50;
                ctx.V = ((int)(__t50 ^ __t52) & (int)(__t51 ^ __t52)) < 0;
                ctx.R0 = __t52;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CAF2u, true);
            goto L_0202CAF2;
            L_0202CAF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CAE0u, 1, true);
            // The word at offset 68 was zero, so the routine returns 0.
            uint __t53 = 0u;
            ctx.N = ((int)__t53) < 0;
            ctx.Z = (__t53 == 0u);
            ctx.R0 = __t53;
            L_0202CAF2:
            uint __retLR;
            do
            {
                // The epilogue drops the 16-byte locals, pops R4–R6 and the return address, and
                // charges the jump according to the popped address's Thumb bit.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202CAE0u, 2, true);
                ctx.R13 = ctx.R13 + 16u;
                uint __base = ctx.R13;
                uint __addr = (__base);
                ctx.R4 = Memory.Read32(__addr);
                ctx.R5 = Memory.Read32(__addr + 4u);
                ctx.R6 = Memory.Read32(__addr + 8u);
                __retLR = Memory.Read32(__addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
                ctx.R13 = __base + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__retLR, (__retLR & 1u) != 0);
                // A popped address other than the caller's return is treated as a jump. Targets
                // inside this routine go to their label, and the return-point address loops back
                // through the epilogue. Other addresses in the routine's range raise JumpError,
                // and anything else goes through IndirectJump and then TailJump.
                if ((__retLR & ~1u) == __tailReturn) goto L_poppedPC;
                switch (__retLR & ~1u)
                {
                    case 0x0202CA76u: goto L_0202CA76;
                    case 0x0202CAB0u: goto L_0202CAB0;
                    case 0x0202CAB4u: goto L_0202CAB4;
                    case 0x0202CAD6u: goto L_0202CAD6;
                    case 0x0202CAECu: goto L_0202CAEC;
                    case 0x0202CAF0u: goto L_0202CAF0;
                    case 0x0202CAF2u: continue;
                }
                if ((__retLR & ~1u) >= 0x0202CA62u && (__retLR & ~1u) <= 0x0202CAFBu) throw Recomp.JumpError("FUN_0202CA60", 0x0202CAF4u, __retLR);
                var __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, __retLR);
                Recomp.TailJump(ctx, __savedLR, __tailReturn);
                break;
            } while (true);
            // Sets CPSR bit 5, the Thumb state bit, from the low bit of the popped address, as a
            // pop into PC does on this core.
            L_poppedPC:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (__retLR & 1u) << 5);
        }
    }
}
