/*
 * Six routines that each build a record of halfwords at the guest address in R0, pass it to
 * FUN_027E11A0, and return in R0 the address of a trailer pair written after the payload. Each
 * record holds six zero halfwords at offsets 0 to 10, the low 16 bits of a literal-pool word at
 * 12, a payload length in halfwords at 14, and the payload from 16. The trailer that follows the
 * payload holds the offset-12 value and then 1. FUN_027E3428 leaves a 32-byte payload to
 * FUN_037FE7E4, FUN_027E34F4 stores R1 to R3 as its payload, and the rest store R1 alone. Every
 * routine saves registers on the guest stack at R13, charges cycles to Scheduler, and can be
 * resumed after each call through the Recomp pending-resume markers.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Expects R0 = record address and R1 = value passed on as FUN_037FE7E4's first argument.
        /// Returns R0 = record + 16 + 2 * (halfword at offset 14 after that call), which is record
        /// + 48 when the length is still 16.
        /// </summary>
        public static void FUN_027E3428(RecompContext ctx) {
            Recomp.NoteEntry(41825320);
            // Entry return address with bit 0 cleared; the popped R14 is compared against it to
            // tell a plain return from a changed return target.
            uint __lr = ctx.R14 & ~1u;
            int __resume = 0;
            // Resume markers are the return addresses of the two calls. Matching the first skips
            // the setup block, and matching the second skips both blocks, so execution continues
            // right after the interrupted call using registers already in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41825388)) __resume = 1;
                else if (Recomp.TakePendingResume(41825420)) __resume = 2;
            }
            if (__resume == 0) {
                // Block cost is charged up front, and pending events are serviced as soon as the
                // running count reaches NextEvent.
                Scheduler.Cycles += 196;
                Recomp.NoteBlock(ctx, 41825320);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41825320);
                {
                    // Pushes R3, R4, R5 and R14 as four words, lowest address first, matching the
                    // four-word pop in the epilogue; SequentialSaving credits back the cost of the
                    // burst store.
                    uint __p = ctx.R13 - 16;
                    Memory.Write32(__p + 0, ctx.R3); Memory.Write32(__p + 4, ctx.R4);
                    Memory.Write32(__p + 8, ctx.R5); Memory.Write32(__p + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__p, 4);
                    ctx.R13 = __p; }
                // R4 keeps the record address for the whole routine because R0 is reused for the
                // call argument; R5 = 0 is the fill value for the header.
                ctx.R3 = Loads.Word(41825432); ctx.R4 = ctx.R0;
                ctx.R5 = 0U; ctx.R2 = 16U; ctx.R0 = ctx.R1;
                // Offset 14 gets the payload length, 16 halfwords, and offset 12 gets the low 16
                // bits of the literal-pool word.
                Memory.Write16(ctx.R4 + 14, (ushort)(ctx.R2)); Memory.Write16(ctx.R4 + 12, (ushort)(ctx.R3));
                // Arguments for FUN_037FE7E4: R0 = caller's R1, R1 = payload start at record + 16,
                // R2 = 32, which is the byte size of 16 halfwords.
                ctx.R1 = ctx.R4 + 16U; ctx.R2 = 32U;
                Memory.Write16(ctx.R4, (ushort)(ctx.R5)); Memory.Write16(ctx.R4 + 2, (ushort)(ctx.R5));
                Memory.Write16(ctx.R4 + 4, (ushort)(ctx.R5)); Memory.Write16(ctx.R4 + 6, (ushort)(ctx.R5));
                Memory.Write16(ctx.R4 + 8, (ushort)(ctx.R5)); Memory.Write16(ctx.R4 + 10, (ushort)(ctx.R5));
                Scheduler.Cycles += 4;
                // R14 is set to the return point before the call so a resume can restart there. If
                // the call is unwinding and that point is not the resume target, the routine
                // returns at once and leaves the trailer unwritten.
                ctx.R14 = 41825388u; Recomp.PushActiveCall(41825388); Funcs.FUN_037FE7E4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41825388)) return;
            }
            if (__resume <= 1) {
                Scheduler.Cycles += 64;
                // Both halfwords are reloaded from memory, so any values the callee stored at
                // offsets 12 and 14 are what get used. Example: a length of 16 gives R5 = R4 + 32,
                // so the trailer lands at record + 48 and + 50, directly after the 32-byte
                // payload.
                ctx.R1 = Loads.Halfword(ctx.R4 + 14); ctx.R0 = Loads.Halfword(ctx.R4 + 12);
                ctx.R5 = ctx.R4 + (ctx.R1 << 1);
                // R0 = record address is the argument for FUN_027E11A0; R1 holds 1 at that point.
                Memory.Write16(ctx.R5 + 16, (ushort)(ctx.R0)); ctx.R1 = 1U; ctx.R0 = ctx.R4;
                Memory.Write16(ctx.R5 + 18, (ushort)(ctx.R1));
                Scheduler.Cycles += 22;
                ctx.R14 = 41825420u; Recomp.PushActiveCall(41825420); Funcs.FUN_027E11A0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41825420)) return;
            }
            Scheduler.Cycles += 14;
            // The result is formed from R5 before the pop below restores the caller's R5.
            ctx.R0 = ctx.R5 + 16; {
                uint __sp1 = ctx.R13;
                ctx.R3 = Memory.Read32(__sp1 + 0); ctx.R4 = Memory.Read32(__sp1 + 4);
                ctx.R5 = Memory.Read32(__sp1 + 8); ctx.R14 = Memory.Read32(__sp1 + 12);
                // The pop mirrors the push, so R3, R4, R5 and R14 come back and R13 returns to its
                // entry value.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp1, 4);
                ctx.R13 = __sp1 + 16; }
            // If the popped return address differs from the entry one, a target inside this
            // routine's own range (41825322 to 41825431 after clearing bit 0) throws. Any other
            // target is dispatched through IndirectJump and then TailJump with the entry return
            // address.
            uint __reta = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__reta, (__reta & 1) != 0);
            if ((__reta & ~1u) != __lr) {
                if ((__reta & ~1u) - 41825322u < 110u) throw Recomp.JumpError("FUN_027E3428", 41825428, __reta);
                uint __lr_t = ctx.R14; Recomp.IndirectJump(ctx, __reta); Recomp.TailJump(ctx, __lr_t, __lr); }
            // Bit 0 of the return address is copied into CPSR bit 5, the Thumb flag, so an odd
            // return address continues in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Expects R0 = record and R1 = the single payload halfword. Returns R0 = record + 18, the
        /// trailer address for a one-halfword payload.
        /// </summary>
        public static void FUN_027E349C(RecompContext ctx) {
            Recomp.NoteEntry(41825436);
            uint __lr = ctx.R14 & ~1u;
            // With only one call, a pending resume at its return point skips the whole setup and
            // goes straight to the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41825508)) {
                Scheduler.Cycles += 244;
                Recomp.NoteBlock(ctx, 41825436);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41825436);
                {
                    uint __p = ctx.R13 - 8;
                    Memory.Write32(__p + 0, ctx.R4); Memory.Write32(__p + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__p, 2);
                    ctx.R13 = __p; }
                // R4 first serves as the zero value for the header and later becomes the trailer
                // base. R3 = 1 is both the payload length and the trailer's second halfword.
                ctx.R2 = Loads.Word(41825520); ctx.R4 = 0U;
                Memory.Write16(ctx.R0 + 12, (ushort)(ctx.R2)); ctx.R3 = 1U;
                // Reading offset 12 back truncates the literal word to 16 bits, so the trailer
                // copy equals the stored header halfword.
                ctx.R2 = Loads.Halfword(ctx.R0 + 12);
                Memory.Write16(ctx.R0, (ushort)(ctx.R4)); Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R4)); Memory.Write16(ctx.R0 + 6, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 8, (ushort)(ctx.R4)); Memory.Write16(ctx.R0 + 10, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 14, (ushort)(ctx.R3));
                Memory.Write16(ctx.R0 + 16, (ushort)(ctx.R1));
                // Trailer base = record + 2 * 1, so the two writes land at record + 18 and record
                // + 20, after the payload halfword at + 16.
                ctx.R4 = ctx.R0 + (ctx.R3 << 1);
                Memory.Write16(ctx.R4 + 16, (ushort)(ctx.R2));
                Memory.Write16(ctx.R4 + 18, (ushort)(ctx.R3));
                Scheduler.Cycles += 22;
                // FUN_027E11A0 receives the record in R0, the caller's R1, and R2, R3 as the
                // trailer halfwords. R4 is read after the call to form the result.
                ctx.R14 = 41825508u; Recomp.PushActiveCall(41825508); Funcs.FUN_027E11A0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41825508)) return;
            }
            Scheduler.Cycles += 14;
            ctx.R0 = ctx.R4 + 16; {
                uint __sp1 = ctx.R13;
                ctx.R4 = Memory.Read32(__sp1 + 0); ctx.R14 = Memory.Read32(__sp1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp1, 2);
                ctx.R13 = __sp1 + 8; }
            uint __retb = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__retb, (__retb & 1) != 0);
            if ((__retb & ~1u) != __lr) {
                // Same return check as FUN_027E3428, here rejecting targets 41825438 to 41825519.
                if ((__retb & ~1u) - 41825438u < 82u) throw Recomp.JumpError("FUN_027E349C", 41825516, __retb);
                uint __lr_t = ctx.R14; Recomp.IndirectJump(ctx, __retb); Recomp.TailJump(ctx, __lr_t, __lr); }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Expects R0 = record and R1 to R3 = three payload halfwords. Returns R0 = record + 22.
        /// </summary>
        public static void FUN_027E34F4(RecompContext ctx) {
            Recomp.NoteEntry(41825524);
            uint __lr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41825608)) {
                Scheduler.Cycles += 284;
                Recomp.NoteBlock(ctx, 41825524);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41825524);
                {
                    uint __p = ctx.R13 - 8;
                    Memory.Write32(__p + 0, ctx.R4); Memory.Write32(__p + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__p, 2);
                    ctx.R13 = __p; }
                // R14 is reused as the zero value once saved on the stack, and R4 first carries
                // the literal word; the pop restores both.
                ctx.R4 = Loads.Word(41825620); ctx.R14 = 0U;
                Memory.Write16(ctx.R0 + 12, (ushort)(ctx.R4));
                // R12 keeps the truncated header halfword for the trailer, because R4 is reused
                // right after.
                ctx.R12 = Loads.Halfword(ctx.R0 + 12);
                // Payload length 3, so offsets 16, 18 and 20 hold R1, R2 and R3.
                ctx.R4 = 3U;
                Memory.Write16(ctx.R0 + 14, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 16, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0, (ushort)(ctx.R14)); Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R14));
                Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R14)); Memory.Write16(ctx.R0 + 6, (ushort)(ctx.R14));
                Memory.Write16(ctx.R0 + 8, (ushort)(ctx.R14)); Memory.Write16(ctx.R0 + 10, (ushort)(ctx.R14));
                Memory.Write16(ctx.R0 + 18, (ushort)(ctx.R2));
                Memory.Write16(ctx.R0 + 20, (ushort)(ctx.R3));
                // Trailer base record + 6 puts the header copy at record + 22 and the 1 at record
                // + 24.
                ctx.R4 = ctx.R0 + (ctx.R4 << 1);
                Memory.Write16(ctx.R4 + 16, (ushort)(ctx.R12));
                // R1 is overwritten with 1, so FUN_027E11A0 sees R1 = 1 while R2 and R3 still hold
                // the caller's payload values.
                ctx.R1 = 1U;
                Memory.Write16(ctx.R4 + 18, (ushort)(ctx.R1));
                Scheduler.Cycles += 22;
                ctx.R14 = 41825608u; Recomp.PushActiveCall(41825608); Funcs.FUN_027E11A0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41825608)) return;
            }
            Scheduler.Cycles += 14;
            ctx.R0 = ctx.R4 + 16; {
                uint __sp1 = ctx.R13;
                ctx.R4 = Memory.Read32(__sp1 + 0); ctx.R14 = Memory.Read32(__sp1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp1, 2);
                ctx.R13 = __sp1 + 8; }
            uint __retc = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__retc, (__retc & 1) != 0);
            if ((__retc & ~1u) != __lr) {
                // Targets 41825526 to 41825619 throw; other changed targets are dispatched.
                if ((__retc & ~1u) - 41825526u < 94u) throw Recomp.JumpError("FUN_027E34F4", 41825616, __retc);
                uint __lr_t = ctx.R14; Recomp.IndirectJump(ctx, __retc); Recomp.TailJump(ctx, __lr_t, __lr); }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Same record layout and flow as FUN_027E349C, differing only in the literal-pool word
        /// stored at offset 12; returns record + 18.
        /// </summary>
        public static void FUN_027E3558(RecompContext ctx) {
            Recomp.NoteEntry(41825624);
            uint __lr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41825696)) {
                Scheduler.Cycles += 244;
                Recomp.NoteBlock(ctx, 41825624);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41825624);
                {
                    uint __p = ctx.R13 - 8;
                    Memory.Write32(__p + 0, ctx.R4); Memory.Write32(__p + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__p, 2);
                    ctx.R13 = __p; }
                ctx.R2 = Loads.Word(41825708); ctx.R4 = 0U;
                Memory.Write16(ctx.R0 + 12, (ushort)(ctx.R2)); ctx.R3 = 1U;
                ctx.R2 = Loads.Halfword(ctx.R0 + 12);
                Memory.Write16(ctx.R0, (ushort)(ctx.R4)); Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R4)); Memory.Write16(ctx.R0 + 6, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 8, (ushort)(ctx.R4)); Memory.Write16(ctx.R0 + 10, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 14, (ushort)(ctx.R3));
                Memory.Write16(ctx.R0 + 16, (ushort)(ctx.R1));
                ctx.R4 = ctx.R0 + (ctx.R3 << 1);
                Memory.Write16(ctx.R4 + 16, (ushort)(ctx.R2));
                Memory.Write16(ctx.R4 + 18, (ushort)(ctx.R3));
                Scheduler.Cycles += 22;
                ctx.R14 = 41825696u; Recomp.PushActiveCall(41825696); Funcs.FUN_027E11A0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41825696)) return;
            }
            Scheduler.Cycles += 14;
            ctx.R0 = ctx.R4 + 16; {
                uint __sp1 = ctx.R13;
                ctx.R4 = Memory.Read32(__sp1 + 0); ctx.R14 = Memory.Read32(__sp1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp1, 2);
                ctx.R13 = __sp1 + 8; }
            uint __retd = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__retd, (__retd & 1) != 0);
            if ((__retd & ~1u) != __lr) {
                // Targets 41825626 to 41825707 throw; other changed targets are dispatched.
                if ((__retd & ~1u) - 41825626u < 82u) throw Recomp.JumpError("FUN_027E3558", 41825704, __retd);
                uint __lr_t = ctx.R14; Recomp.IndirectJump(ctx, __retd); Recomp.TailJump(ctx, __lr_t, __lr); }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Same layout and flow as FUN_027E349C with a different literal-pool word at offset 12;
        /// returns record + 18.
        /// </summary>
        public static void FUN_027E35B0(RecompContext ctx) {
            Recomp.NoteEntry(41825712);
            uint __lr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41825784)) {
                Scheduler.Cycles += 244;
                Recomp.NoteBlock(ctx, 41825712);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41825712);
                {
                    uint __p = ctx.R13 - 8;
                    Memory.Write32(__p + 0, ctx.R4); Memory.Write32(__p + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__p, 2);
                    ctx.R13 = __p; }
                ctx.R2 = Loads.Word(41825796); ctx.R4 = 0U;
                Memory.Write16(ctx.R0 + 12, (ushort)(ctx.R2)); ctx.R3 = 1U;
                ctx.R2 = Loads.Halfword(ctx.R0 + 12);
                Memory.Write16(ctx.R0, (ushort)(ctx.R4)); Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R4)); Memory.Write16(ctx.R0 + 6, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 8, (ushort)(ctx.R4)); Memory.Write16(ctx.R0 + 10, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 14, (ushort)(ctx.R3));
                Memory.Write16(ctx.R0 + 16, (ushort)(ctx.R1));
                ctx.R4 = ctx.R0 + (ctx.R3 << 1);
                Memory.Write16(ctx.R4 + 16, (ushort)(ctx.R2));
                Memory.Write16(ctx.R4 + 18, (ushort)(ctx.R3));
                Scheduler.Cycles += 22;
                ctx.R14 = 41825784u; Recomp.PushActiveCall(41825784); Funcs.FUN_027E11A0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41825784)) return;
            }
            Scheduler.Cycles += 14;
            ctx.R0 = ctx.R4 + 16; {
                uint __sp1 = ctx.R13;
                ctx.R4 = Memory.Read32(__sp1 + 0); ctx.R14 = Memory.Read32(__sp1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp1, 2);
                ctx.R13 = __sp1 + 8; }
            uint __rete = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__rete, (__rete & 1) != 0);
            if ((__rete & ~1u) != __lr) {
                // Targets 41825714 to 41825795 throw; other changed targets are dispatched.
                if ((__rete & ~1u) - 41825714u < 82u) throw Recomp.JumpError("FUN_027E35B0", 41825792, __rete);
                uint __lr_t = ctx.R14; Recomp.IndirectJump(ctx, __rete); Recomp.TailJump(ctx, __lr_t, __lr); }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Same layout and flow as FUN_027E349C with a different literal-pool word at offset 12;
        /// returns record + 18.
        /// </summary>
        public static void FUN_027E3608(RecompContext ctx) {
            Recomp.NoteEntry(41825800);
            uint __lr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41825872)) {
                Scheduler.Cycles += 244;
                Recomp.NoteBlock(ctx, 41825800);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41825800);
                {
                    uint __p = ctx.R13 - 8;
                    Memory.Write32(__p + 0, ctx.R4); Memory.Write32(__p + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__p, 2);
                    ctx.R13 = __p; }
                ctx.R2 = Loads.Word(41825884); ctx.R4 = 0U;
                Memory.Write16(ctx.R0 + 12, (ushort)(ctx.R2)); ctx.R3 = 1U;
                ctx.R2 = Loads.Halfword(ctx.R0 + 12);
                Memory.Write16(ctx.R0, (ushort)(ctx.R4)); Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R4)); Memory.Write16(ctx.R0 + 6, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 8, (ushort)(ctx.R4)); Memory.Write16(ctx.R0 + 10, (ushort)(ctx.R4));
                Memory.Write16(ctx.R0 + 14, (ushort)(ctx.R3));
                Memory.Write16(ctx.R0 + 16, (ushort)(ctx.R1));
                ctx.R4 = ctx.R0 + (ctx.R3 << 1);
                Memory.Write16(ctx.R4 + 16, (ushort)(ctx.R2));
                Memory.Write16(ctx.R4 + 18, (ushort)(ctx.R3));
                Scheduler.Cycles += 22;
                ctx.R14 = 41825872u; Recomp.PushActiveCall(41825872); Funcs.FUN_027E11A0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41825872)) return;
            }
            Scheduler.Cycles += 14;
            ctx.R0 = ctx.R4 + 16; {
                uint __sp1 = ctx.R13;
                ctx.R4 = Memory.Read32(__sp1 + 0); ctx.R14 = Memory.Read32(__sp1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp1, 2);
                ctx.R13 = __sp1 + 8; }
            uint __retf = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__retf, (__retf & 1) != 0);
            if ((__retf & ~1u) != __lr) {
                // Targets 41825802 to 41825883 throw; other changed targets are dispatched.
                if ((__retf & ~1u) - 41825802u < 82u) throw Recomp.JumpError("FUN_027E3608", 41825880, __retf);
                uint __lr_t = ctx.R14; Recomp.IndirectJump(ctx, __retf); Recomp.TailJump(ctx, __lr_t, __lr); }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
    }
}
