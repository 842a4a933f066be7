/*
 * Four ARM9 Thumb routines run against a RecompContext register file and emulated memory. Each one
 * pushes registers onto the emulated stack at R13, does its work, then pops a return address and
 * compares it with the link register it had on entry. When the two match, the routine sets the
 * CPSR Thumb bit and returns to its C# caller. Otherwise some routines jump back into their own
 * body, addresses inside the routine throw a JumpError, and all other addresses go to IndirectJump
 * and TailJump. Cycles are charged to Scheduler.Cycles as code runs, and HandleEvents runs at
 * block starts once Cycles reaches NextEvent. Direct calls are wrapped so that an unwinding chain
 * can stop there and later resume at the label after the call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        
        /// <summary>
        /// Takes an object pointer in R0 and writes 2 to its halfword at +4, then works on the
        /// object whose address is the word at R0+8. It calls FUN_020C0274 with that object and R1
        /// = 1, calls FUN_0205D8F0 with the object's address plus 0x44, makes an indirect call
        /// through the word 16 bytes into the table its first word points to, and finally ORs 2
        /// into its halfword at +36.
        /// </summary>
        public static void FUN_020DA358(RecompContext ctx)
        {
            #pragma warning disable CS0219
            #pragma warning disable CS0162
            #pragma warning disable CS0164
            Recomp.NoteEntry(0x020DA358);
            // The caller's return address with bit 0 cleared; the exit path compares the popped
            // return address against it to choose between a plain return and a jump.
            uint __lr = ctx.R14 & ~1u;
            // A pending resume means an earlier unwind stopped inside one of the three calls
            // below, so the matching label is taken and the body continues right after that call,
            // skipping the prologue and stack push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020DA368)) goto L_020DA368;
                if (Recomp.TakePendingResume(0x020DA370)) goto L_020DA370;
                if (Recomp.TakePendingResume(0x020DA37A)) goto L_020DA37A;
            }
            Cycles += CPUTiming.FetchCycles(0x020DA340, 4, true) + CPUTiming.FetchCycles(0x020DA360, 4, true);
            Recomp.NoteBlock(ctx, 0x020DA358);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020DA358);
            // Pushes R3, R4, R5 and LR as four words below R13, with R3 at the lowest address,
            // then lowers R13 by 16; Cycles is reduced for the sequential transfer, and the
            // epilogue reads the same four slots back in that order.
            uint var_sp = ctx.R13;
            uint var_t2 = unchecked(var_sp - 0x10u);
            Memory.Write32(var_t2, ctx.R3);
            Memory.Write32(unchecked(var_t2 + 4u), ctx.R4);
            Memory.Write32(unchecked(var_t2 + 8u), ctx.R5);
            Memory.Write32(unchecked(var_t2 + 12u), ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(var_t2, count:4, true);
            ctx.R13 = unchecked(var_sp - 0x10u);
            // R5 keeps the word at R0+8 for the rest of the body, because R0 is overwritten by
            // each call's arguments and results.
            ctx.R5 = Loads.Word(ctx.R0 + 8u);
            // R4 = 2 serves both the halfword store at R0+4 and the OR into R5+36 at the end; the
            // code relies on the three calls leaving R4 unchanged.
            ctx.R4 = (uint)2;
            Memory.Write16(unchecked(ctx.R0 + 4u), (ushort)ctx.R4);
            { uint _ax = ctx.R5; uint _ay = (uint)0; uint _r = unchecked(_ax + _ay); ctx.C = _r < _ax; ctx.V = ((int)((_ax ^ _r) & (_ay ^ _r)) < 0); ctx.R0 = _r; }
            { uint _r = (uint)0x01; ctx.N = ((int)_r < 0); ctx.Z = (_r == 0); ctx.R1 = _r; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C0274u, true);
            // The return address has bit 0 set to mark Thumb state, and the label just after the
            // call is where an unwinding chain may resume.
            ctx.R14 = (uint)(0x020DA369);
            Recomp.PushActiveCall(0x020DA368); Funcs.FUN_020C0274(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA368)) return;
        L_020DA368:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA360u, 4, true);
            ctx.R0 = ctx.R5;
            { uint _ax = ctx.R0; uint _ay = 0x44u; uint _r = unchecked(_ax + _ay); ctx.N = ((int)_r < 0); ctx.Z = (_r == 0); ctx.C = _r < _ax; ctx.V = ((int)((_ax ^ _r) & (_ay ^ _r)) < 0); ctx.R0 = _r; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205D8F0u, true);
            ctx.R14 = (uint)(0x020DA371);
            Recomp.PushActiveCall(0x020DA370); Funcs.FUN_0205D8F0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA370)) return;
        L_020DA370:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA360u, 5, true);
            { uint _ax = ctx.R5; uint _ay = (uint)0; uint _r = unchecked(_ax + _ay); ctx.C = _r < _ax; ctx.V = ((int)((_ax ^ _r) & (_ay ^ _r)) < 0); ctx.R0 = _r; }
            // R0 still equals R5 here, so R2 is the object's first word, and the word 16 bytes
            // into what it points to becomes the call target; LookupFunc receives that address
            // unmasked.
            ctx.R2 = Loads.Word(ctx.R0);
            { uint _r = (uint)0x01; ctx.N = ((int)_r < 0); ctx.Z = (_r == 0); ctx.R1 = _r; }
            ctx.R2 = Loads.Word(ctx.R2 + 16u);
            ctx.R14 = (uint)(0x020DA37B);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1u) != 0);
            ctx.R14 = (uint)(0x020DA37B);
            // This indirect call is not wrapped in PushActiveCall/PopActiveCall, but resume at
            // 0x020DA37A is still checked after it.
            Recomp.LookupFunc(ctx.R2).Invoke(ctx); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA37A)) return;
        L_020DA37A:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA360u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA380u, 1, true);
            // Read-modify-write of the halfword at R5+36: ORing in 2 sets bit 1 and keeps the
            // other bits, so 0x0005 becomes 0x0007.
            ctx.R0 = Loads.Halfword(ctx.R5 + 36u);
            { uint _r = ctx.R0 | ctx.R4; ctx.N = ((int)_r < 0); ctx.Z = (_r == 0); ctx.R0 = _r; }
            Memory.Write16(unchecked(ctx.R5 + 36u), (ushort)ctx.R0);
            // Pops the four saved words: R3, R4 and R5 are restored, the saved LR goes to var_t3
            // as the return target, and R13 rises by 16 back to its entry value.
            uint var_3C = ctx.R13;
            uint var_t4 = var_3C;
            ctx.R3 = Memory.Read32(var_t4);
            ctx.R4 = Memory.Read32(unchecked(var_t4 + 4u));
            ctx.R5 = Memory.Read32(unchecked(var_t4 + 8u));
            uint var_t3 = Memory.Read32(unchecked(var_t4 + 12u));
            Cycles -= CPUTiming.SequentialSaving(var_t4, count:4, false);
            ctx.R13 = unchecked(var_3C + 0x10u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(var_t3, (var_t3 & 1u) != 0);
            // Normal path: the popped address, ignoring the Thumb bit, equals the entry link
            // register, so control returns to the C# caller.
            if ((var_t3 & ~1u) != __lr) goto L_020DA384;
            // CPSR bit 5 is the Thumb state flag, and it is set from bit 0 of the return address.
            ctx.WriteCPSR(unchecked(ctx.CPSR & ~0x20u | (var_t3 & 1u) << 5), 0xff);
            return;
        // Reached only when the popped return address differs from the entry LR. A target of
        // 0x020DA37A re-enters the body after the indirect call; other addresses in the routine's
        // own range throw; anything else goes to IndirectJump and then TailJump, using the R14
        // value saved before the jump.
        L_020DA384:
            if ((var_t3 & ~1u) == 0x020DA37A) goto L_020DA37A;
            // Unsigned subtraction folds two comparisons into one: addresses below 0x020DA35A wrap
            // to huge values and fail the test, so only 0x020DA35A through 0x020DA381 throw.
            if ((var_t3 & ~1u) - (uint)0x020DA35A < (uint)40) throw Recomp.JumpError("FUN_020DA358", 0x020DA380, var_t3);
            uint panic_R14 = ctx.R14;
            Recomp.IndirectJump(ctx, var_t3);
            Recomp.TailJump(ctx, panic_R14, __lr);
            ctx.WriteCPSR(unchecked(ctx.CPSR & ~0x20u | (var_t3 & 1u) << 5), 0xff);
        }

        /// <summary>
        /// Takes a pointer in R0 and returns a value in R0. A zero pointer returns 1. Otherwise it
        /// passes the 16-bit span halfword(+6) - halfword(+4) + 1 to FUN_02034920, adds the call's
        /// result to halfword(+4), and returns that sum times 60, cut to 16 bits.
        /// </summary>
        public static void FUN_020DA384(RecompContext ctx)
        {
            #pragma warning disable CS0219
            #pragma warning disable CS0162
            #pragma warning disable CS0164
            Recomp.NoteEntry(0x020DA384);
            uint __lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020DA38E)) goto L_020DA38E;
                if (Recomp.TakePendingResume(0x020DA39E)) goto L_020DA39E;
            }
            Cycles += CPUTiming.FetchCycles(0x020DA380, 3, true);
            Recomp.NoteBlock(ctx, 0x020DA384);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020DA384);
            uint var_sp = ctx.R13;
            uint var_t2 = unchecked(var_sp - 0x08u);
            Memory.Write32(var_t2, ctx.R4);
            Memory.Write32(unchecked(var_t2 + 4u), ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(var_t2, count:2, true);
            ctx.R13 = unchecked(var_sp - 0x08u);
            { uint _ax = ctx.R0; uint _ay = (uint)0; uint _r = unchecked(_ax + _ay); ctx.Z = (_r == 0); ctx.C = _r < _ax; ctx.V = ((int)((_ax ^ _r) & (_ay ^ _r)) < 0); ctx.R4 = _r; }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DA38Eu, true);
                goto L_020DA38E;
            }
            // Zero-pointer path: returns 1 without reading memory.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA380u, 2, true);
            { uint _r = (uint)0x01; ctx.N = ((int)_r < 0); ctx.Z = (_r == 0); ctx.R0 = _r; }
            var_sp = ctx.R13;
            var_t2 = var_sp;
            ctx.R4 = Memory.Read32(var_t2);
            uint var_t3 = Memory.Read32(unchecked(var_t2 + 4u));
            Cycles -= CPUTiming.SequentialSaving(var_t2, count:2, false);
            ctx.R13 = unchecked(var_sp + 0x08u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(var_t3, (var_t3 & 1u) != 0);
            if ((var_t3 & ~1u) != __lr) goto L_020DA39C;
            ctx.WriteCPSR(unchecked(ctx.CPSR & ~0x20u | (var_t3 & 1u) << 5), 0xff);
            return;
        // Example: halfwords +4 = 10 and +6 = 14 give 14 - 10 + 1 = 5 in R0. The shift left and
        // then logical shift right by 16 keep only the low 16 bits, so +6 = 3 and +4 = 5 give
        // 0xFFFFFFFF, which becomes 0xFFFF.
        L_020DA38E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA380u, 8, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 6u);
            ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
            ctx.R0 = unchecked(ctx.R1 - ctx.R0);
            { uint _ax = ctx.R0; uint _ay = (uint)1; uint _r = unchecked(_ax + _ay); ctx.V = ((int)((_ax ^ _r) & (_ay ^ _r)) < 0); ctx.R0 = _r; }
            ctx.R0 = ctx.R0 << 16;
            { uint _r = ctx.R0 >> 16; ctx.N = ((int)_r < 0); ctx.Z = (_r == 0); ctx.C = (ctx.R0 & 0x8000u) != 0; ctx.R0 = _r; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02034920u, true);
            ctx.R14 = (uint)(0x020DA39F);
            Recomp.PushActiveCall(0x020DA39E); Funcs.FUN_02034920(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA39E)) return;
        L_020DA39E:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA380u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA3A0u, 6, true);
            // Adds the call's R0 result to halfword +4, with R4 still holding the pointer. For
            // example, +4 = 10 and a result of 2 give 12, and 12 times 60 is 720. The 16-bit cut
            // makes large products wrap, so 1200 * 60 = 72000 becomes 6464.
            ctx.R1 = Loads.Halfword(ctx.R4 + 4u);
            { uint _ax = ctx.R1; uint _ay = ctx.R0; uint _r = unchecked(_ax + _ay); ctx.V = ((int)((_ax ^ _r) & (_ay ^ _r)) < 0); ctx.R1 = _r; }
            ctx.R0 = (uint)60;
            uint var_t6 = unchecked(ctx.R1 * ctx.R0);
            ctx.R0 = var_t6;
            ctx.R0 = ctx.R0 << 16;
            { uint _r = ctx.R0 >> 16; ctx.N = ((int)_r < 0); ctx.Z = (_r == 0); ctx.C = (ctx.R0 & 0x8000u) != 0; ctx.R0 = _r; }
            // Epilogue for the non-zero path; its popped address goes to var_t8, and mismatches go
            // to L_020DA3AA.
            uint var_3C = ctx.R13;
            uint var_t7 = var_3C;
            ctx.R4 = Memory.Read32(var_t7);
            uint var_t8 = Memory.Read32(unchecked(var_t7 + 4u));
            Cycles -= CPUTiming.SequentialSaving(var_t7, count:2, false);
            ctx.R13 = unchecked(var_3C + 0x08u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(var_t8, (var_t8 & 1u) != 0);
            if ((var_t8 & ~1u) != __lr) goto L_020DA3AA;
            ctx.WriteCPSR(unchecked(ctx.CPSR & ~0x20u | (var_t8 & 1u) << 5), 0xff);
            return;
        // Mismatch handling for the zero-pointer return: 0x020DA38E re-enters the non-zero branch,
        // addresses 0x020DA386 through 0x020DA3AB throw, and everything else is dispatched
        // indirectly.
        L_020DA39C:
            if ((var_t3 & ~1u) == 0x020DA38E) goto L_020DA38E;
            if ((var_t3 & ~1u) - (uint)0x020DA386 < (uint)38) throw Recomp.JumpError("FUN_020DA384", 0x020DA38C, var_t3);
            uint panic_R14 = ctx.R14;
            Recomp.IndirectJump(ctx, var_t3);
            Recomp.TailJump(ctx, panic_R14, __lr);
            ctx.WriteCPSR(unchecked(ctx.CPSR & ~0x20u | (var_t3 & 1u) << 5), 0xff);
            return;
        L_020DA3AA:
            if ((var_t8 & ~1u) == 0x020DA38E) goto L_020DA38E;
            if ((var_t8 & ~1u) - (uint)0x020DA386 < (uint)38) throw Recomp.JumpError("FUN_020DA384", 0x020DA3AA, var_t8);
            uint panic_R14_2 = ctx.R14;
            Recomp.IndirectJump(ctx, var_t8);
            Recomp.TailJump(ctx, panic_R14_2, __lr);
            ctx.WriteCPSR(unchecked(ctx.CPSR & ~0x20u | (var_t8 & 1u) << 5), 0xff);
        }

        /// <summary>
        /// Copies a 36-byte record from the address in R1 to the address in R0 and returns the
        /// destination in R0. Offsets 0x00 through 0x14 and 0x20 are copied as words, and 0x18
        /// through 0x1E as halfwords. It makes no calls, so it has no resume labels.
        /// </summary>
        public static void FUN_020DA3AC(RecompContext ctx)
        {
            #pragma warning disable CS0219
            #pragma warning disable CS0162
            #pragma warning disable CS0164
            Recomp.NoteEntry(0x020DA3AC);
            uint __lr = ctx.R14 & ~1u;
            // All fetch cycles for the body are charged up front, since the body runs straight
            // through without branches.
            NTRModern.ARM9.Scheduler.Cycles += 2 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA3A0u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA3C0u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA3E0u, 3, true);
            Recomp.NoteBlock(ctx, 0x020DA3AC);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020DA3AC);
            uint var_sp = ctx.R13;
            uint var_t3 = unchecked(var_sp - 0x10u);
            Memory.Write32(var_t3, ctx.R3);
            Memory.Write32(unchecked(var_t3 + 4u), ctx.R4);
            Memory.Write32(unchecked(var_t3 + 8u), ctx.R5);
            Memory.Write32(unchecked(var_t3 + 12u), ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(var_t3, count:4, true);
            ctx.R13 = unchecked(var_sp - 0x10u);
            // R2 and R5 track the source, R3 and R4 the destination; R2 and R3 stay fixed as bases
            // for the later fixed-offset copies, while R4 and R5 are advanced.
            ctx.R2 = ctx.R1;
            ctx.R3 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R2);
            ctx.R5 = ctx.R2;
            Memory.Write32(ctx.R3, ctx.R0);
            ctx.R0 = Loads.Word(unchecked(ctx.R2 + 4u));
            ctx.R4 = ctx.R3;
            ctx.R5 = unchecked(ctx.R5 + 0x8u);
            Memory.Write32(unchecked(ctx.R3 + 4u), ctx.R0);
            // Offsets 8 and 12 move as a two-word block load and store, each charged as a
            // sequential transfer. Afterwards R5 and R4 point at offset 16 of source and
            // destination, which the next single-word copy uses.
            uint var_t4 = ctx.R5;
            uint var_t5 = var_t4;
            ctx.R0 = Memory.Read32(var_t5);
            ctx.R1 = Memory.Read32(unchecked(var_t5 + 4u));
            Cycles -= CPUTiming.SequentialSaving(var_t5, count:2, false);
            ctx.R5 = unchecked(var_t4 + 0x08u);
            ctx.R4 = unchecked(ctx.R4 + 0x8u);
            uint var_t6 = ctx.R4;
            uint var_t7 = var_t6;
            Memory.Write32(var_t7, ctx.R0);
            Memory.Write32(unchecked(var_t7 + 4u), ctx.R1);
            Cycles -= CPUTiming.SequentialSaving(var_t7, count:2, true);
            ctx.R4 = unchecked(var_t6 + 0x08u);
            ctx.R0 = Loads.Word(ctx.R5);
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(unchecked(ctx.R2 + 0x14u));
            Memory.Write32(unchecked(ctx.R3 + 0x14u), ctx.R0);
            ctx.R0 = Loads.Halfword(unchecked(ctx.R2 + 0x18u));
            Memory.Write16(unchecked(ctx.R3 + 0x18u), (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(unchecked(ctx.R2 + 0x1au));
            Memory.Write16(unchecked(ctx.R3 + 0x1au), (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(unchecked(ctx.R2 + 0x1cu));
            Memory.Write16(unchecked(ctx.R3 + 0x1cu), (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(unchecked(ctx.R2 + 0x1eu));
            Memory.Write16(unchecked(ctx.R3 + 0x1eu), (ushort)ctx.R0);
            ctx.R0 = Loads.Word(unchecked(ctx.R2 + 0x20u));
            Memory.Write32(unchecked(ctx.R3 + 0x20u), ctx.R0);
            ctx.R0 = ctx.R3;
            { uint _ax = ctx.R0; uint _ay = (uint)0; uint _r = unchecked(_ax + _ay); ctx.N = ((int)_r < 0); ctx.Z = (_r == 0); ctx.C = _r < _ax; ctx.V = ((int)((_ax ^ _r) & (_ay ^ _r)) < 0); ctx.R0 = _r; }
            uint var_3C = ctx.R13;
            uint var_t8 = var_3C;
            ctx.R3 = Memory.Read32(var_t8);
            ctx.R4 = Memory.Read32(unchecked(var_t8 + 4u));
            ctx.R5 = Memory.Read32(unchecked(var_t8 + 8u));
            uint var_t9 = Memory.Read32(unchecked(var_t8 + 12u));
            Cycles -= CPUTiming.SequentialSaving(var_t8, count:4, false);
            ctx.R13 = unchecked(var_3C + 0x10u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(var_t9, (var_t9 & 1u) != 0);
            // Returns to the C# caller when the popped address matches the entry LR.
            if ((var_t9 & ~1u) != __lr) goto L_020DA402;
            ctx.WriteCPSR(unchecked(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5), 0xff);
            return;
        // No address inside this routine is a valid target for a mismatched return, so 0x020DA3AE
        // through 0x020DA3E5 throw and other addresses are dispatched indirectly.
        L_020DA402:
            if ((var_t9 & ~1u) - (uint)0x020DA3AE < (uint)56) throw Recomp.JumpError("FUN_020DA3AC", 0x020DA3E4, var_t9);
            uint panic_R14 = ctx.R14;
            Recomp.IndirectJump(ctx, var_t9);
            Recomp.TailJump(ctx, panic_R14, __lr);
            ctx.WriteCPSR(unchecked(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5), 0xff);
        }

        /// <summary>
        /// Stores its R0 and R1 arguments at offsets 0x64 and 0x68 of a fixed block and calls
        /// FUN_02071884 with those two values plus two fixed addresses in R2 and R3. It stores the
        /// call's result at offset 0x6C, then clears fields in 16 table entries of 12 bytes each.
        /// </summary>
        public static void FUN_020DA3E8(RecompContext ctx)
        {
            #pragma warning disable CS0219
            #pragma warning disable CS0162
            #pragma warning disable CS0164
            Recomp.NoteEntry(0x020DA3E8);
            uint __lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020DA3F8)) goto L_020DA3F8;
                if (Recomp.TakePendingResume(0x020DA402)) goto L_020DA402;
            }
            Cycles += CPUTiming.FetchCycles(0x020DA3E0, 8, true);
            Recomp.NoteBlock(ctx, 0x020DA3E8);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020DA3E8);
            uint var_sp = ctx.R13;
            uint var_t2 = unchecked(var_sp - 0x08u);
            Memory.Write32(var_t2, ctx.R4);
            Memory.Write32(unchecked(var_t2 + 4u), ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(var_t2, count:2, true);
            ctx.R13 = unchecked(var_sp - 0x08u);
            // Charges a word read for each 32-bit constant loaded into a register.
            Cycles += CPUTiming.ReadWordCycles(0x020DA418);
            ctx.R4 = (uint)0x0227E2B8;
            Cycles += CPUTiming.ReadWordCycles(0x020DA41C);
            ctx.R2 = (uint)0x020F9D8E;
            Memory.Write32(unchecked(ctx.R4 + 0x64u), ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x020DA420);
            ctx.R3 = (uint)0x020F9DA4;
            Memory.Write32(unchecked(ctx.R4 + 0x68u), ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071884u, true);
            ctx.R14 = (uint)(0x020DA3F9);
            Recomp.PushActiveCall(0x020DA3F8); Funcs.FUN_02071884(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA3F8)) return;
        L_020DA3F8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA3E0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA400u, 1, true);
            // R4 is still the block address here because the code relies on the call preserving
            // it; after this store, R4 becomes the loop index starting at 0.
            Memory.Write32(unchecked(ctx.R4 + 0x6cu), ctx.R0);
            ctx.R4 = (uint)0x0;
            Cycles += CPUTiming.ReadWordCycles(0x020DA424);
            // R3 is the table base, R1 the zero to store, and R0 the 12-byte entry stride for the
            // loop.
            ctx.R3 = (uint)0x0227E238;
            ctx.R1 = ctx.R4;
            ctx.R0 = (uint)12;
        // Loop body; it is also a block start that checks events on each pass and a resume point.
        // Entry i sits at base + 12*i, and its halfwords at +36 and +38 and word at +44 are
        // cleared, so for i = 2 the writes go to base+60, base+62 and base+68.
        L_020DA402:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA400u, 9, true);
            Recomp.NoteBlock(ctx, 0x020DA402);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020DA402);
            ctx.R2 = ctx.R4;
            uint var_t3 = unchecked(ctx.R0 * ctx.R2);
            ctx.R2 = var_t3;
            ctx.R2 = unchecked(ctx.R3 + ctx.R2);
            Memory.Write16(unchecked(ctx.R2 + 36u), (ushort)ctx.R1);
            Memory.Write16(unchecked(ctx.R2 + 38u), (ushort)ctx.R1);
            ctx.R4 = unchecked(ctx.R4 + 1u);
            Memory.Write32(unchecked(ctx.R2 + 44u), ctx.R1);
            { uint _ax = ctx.R4; uint _ay = (uint)16; uint _r = unchecked(_ax - _ay); ctx.N = ((int)_r < 0); ctx.Z = (_r == 0); ctx.C = (_ax >= _ay); ctx.V = ((int)((_ax ^ _ay) & (_ax ^ _r)) < 0); }
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DA402u, true);
                goto L_020DA402;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DA400u, 1, true);
            var_sp = ctx.R13;
            uint var_t4 = var_sp;
            ctx.R4 = Memory.Read32(var_t4);
            uint var_t5 = Memory.Read32(unchecked(var_t4 + 4u));
            Cycles -= CPUTiming.SequentialSaving(var_t4, count:2, false);
            ctx.R13 = unchecked(var_sp + 0x08u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(var_t5, (var_t5 & 1u) != 0);
            if ((var_t5 & ~1u) != __lr) goto L_020DA414;
            ctx.WriteCPSR(unchecked(ctx.CPSR & ~0x20u | (var_t5 & 1u) << 5), 0xff);
            return;
        // Mismatched return: 0x020DA402 re-enters the loop, addresses 0x020DA3EA through
        // 0x020DA427 throw, and all others go to IndirectJump and TailJump.
        L_020DA414:
            if ((var_t5 & ~1u) == 0x020DA402) goto L_020DA402;
            if ((var_t5 & ~1u) - (uint)0x020DA3EA < (uint)62) throw Recomp.JumpError("FUN_020DA3E8", 0x020DA414, var_t5);
            uint panic_R14 = ctx.R14;
            Recomp.IndirectJump(ctx, var_t5);
            Recomp.TailJump(ctx, panic_R14, __lr);
            ctx.WriteCPSR(unchecked(ctx.CPSR & ~0x20u | (var_t5 & 1u) << 5), 0xff);
        }
    }
}
