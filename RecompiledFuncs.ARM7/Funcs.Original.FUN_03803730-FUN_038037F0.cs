/*
 * Two ARM7 routines run against a shared RecompContext register set, NTRModern memory and the
 * scheduler. FUN_03803730 waits for bit 7 of halfword registers to clear, writes command
 * halfwords, and calls the FUN_038037F0 entry in Funcs twice, joining the low byte of each R0
 * result into a 16-bit sample. It scales that sample, adds it to a running sum and count at
 * offsets 16 and 12 of a block whose address is loaded from 0x038037EC, and, once the count
 * reaches 4096, moves a signed byte at offset 0 one step within -12..12 and clears sum and count.
 * It returns the scaled sample minus that byte, clamped to 0..255, in R0. Every block charges
 * Scheduler.Cycles and calls HandleEvents once the total reaches NextEvent.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using Memory = NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Saves R3, R4, R5 and R14, runs the sampling and offset-tracking sequence, and returns
        /// the clamped result in R0 through the saved R14.
        /// </summary>
        public static void FUN_03803730(RecompContext ctx) {
            NoteEntry(0x03803730);
            // The entry return address without its Thumb bit, later compared with the popped
            // target to tell a normal return from a redirected one.
            uint _prevLR = ctx.R14 & ~1u;
            // When a resume is pending for one of these addresses, control re-enters at that
            // label, skipping the register save and any blocks before it.
            if (HasPendingResume) {
                if (TakePendingResume(0x03803736)) goto resume_0x03803736;
                if (TakePendingResume(0x0380374A)) goto resume_0x0380374A;
                if (TakePendingResume(0x03803754)) goto resume_0x03803754;
                if (TakePendingResume(0x03803760)) goto resume_0x03803760;
                if (TakePendingResume(0x0380379A)) goto resume_0x0380379A;
                if (TakePendingResume(0x038037AE)) goto resume_0x038037AE;
                if (TakePendingResume(0x038037B0)) goto resume_0x038037B0;
                if (TakePendingResume(0x038037B8)) goto resume_0x038037B8;
                if (TakePendingResume(0x038037C8)) goto resume_0x038037C8;
                if (TakePendingResume(0x038037CE)) goto resume_0x038037CE;
            }
            // Each block adds its cycle cost before running and hands control to HandleEvents when
            // the running total reaches Scheduler.NextEvent.
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x03803730);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x03803730);
            }
            {
                // Pushes four words, R3 at the lowest address and R14 at the highest, so the
                // epilogue can pop them in the same order.
                uint _sp = ctx.R13 - 16;
                Memory.Write32(_sp + 0, ctx.R3);
                Memory.Write32(_sp + 4, ctx.R4);
                Memory.Write32(_sp + 8, ctx.R5);
                Memory.Write32(_sp + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4);
                ctx.R13 = ctx.R13 - 16;
            }
            // R2 holds the address of a halfword register, read from the word at 0x038037D8; R0 =
            // 128 selects bit 7 for the polling test.
            ctx.R2 = LibRecomp.ARM7.Loads.Word(0x038037D8);
            ctx.R0 = 128 & 0xFF;
            // Spins here until bit 7 of the halfword at R2 reads as zero; each pass charges
            // cycles, so pending events still get handled while waiting.
            resume_0x03803736:;
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x03803736);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x03803736);
            }
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R2);
            ctx.Z = (ctx.R1 & ctx.R0) == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto resume_0x03803736;
            }
            Scheduler.Cycles += 18;
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x038037DC);
            ctx.R1 = 236 & 0xFF;
            // Only the low 16 bits of the loaded word reach the register at R2.
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x038037E0);
            // Writes 236 as a halfword to the address loaded from 0x038037E0; R4 then points 2
            // bytes below that address and is polled next.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            {
                uint _l = ctx.R0;
                uint _r = 2 & 0xFF;
                uint _res = _l-_r;
                ctx.C = _l >= _r;
                ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
                ctx.R4 = _res;
            }
            ctx.R0 = 128 & 0xFF;
            resume_0x0380374A:;
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x0380374A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0380374A);
            }
            // Second wait loop, on the halfword at R4, using the same bit 7 test.
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4);
            {
                uint _res = ctx.R1 & ctx.R0;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto resume_0x0380374A;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            // Odd return address so the callee returns in Thumb state to 0x03803754.
            ctx.R14 = 0x03803755;
            // bl FUN_038037f0
            PushActiveCall(0x03803754);
            global::RecompiledFuncs.ARM7.Funcs.FUN_038037F0(ctx);
            PopActiveCall();
            // If an unwind is in progress and cannot resume at this call site, this routine leaves
            // at once so the unwind keeps propagating.
            if (IsUnwinding && !TryResumeAt(0x03803754)) { return; }
            resume_0x03803754:;
            Scheduler.Cycles += 14;
            // Keeps only the low byte of the first result and moves it to bits 8..15, so R0 = 0x12
            // gives R5 = 0x1200.
            ctx.R0 = ctx.R0 << 24;
            {
                uint _res = ctx.R0 >> 16;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R5 = _res;
            }
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x038037E4);
            // R4 still points at the polled register, so the value loaded from 0x038037E4 goes
            // there before the second read.
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803761;
            // bl FUN_038037f0
            PushActiveCall(0x03803760);
            global::RecompiledFuncs.ARM7.Funcs.FUN_038037F0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03803760)) { return; }
            resume_0x03803760:;
            Scheduler.Cycles += 42;
            // ORs the second result into the high byte from the first, e.g. 0x1200 | 0x80 =
            // 0x1280.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x038037E8);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(0x038037EC);
            ctx.R0 = ctx.R0 & ctx.R1;
            // The shift left by 9 then right by 16 keeps bits 7..22 of the masked value, which for
            // a 16-bit input equals a right shift by 7: 0x1280 becomes 0x25. R0 keeps this scaled
            // sample for the final result.
            ctx.R0 = ctx.R0 << 9;
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R2 + 16);
            ctx.R0 = ctx.R0 >> 16;
            // Adds the scaled sample to the running sum at offset 16 of the block.
            ctx.R4 = ctx.R1 + ctx.R0;
            Memory.Write32((ctx.R2 + 16), ctx.R4);
            // Increments the sample count at offset 12; while it stays below 4096 (1 << 12), the
            // offset update and reset are skipped.
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R2 + 12);
            ctx.R3 = ctx.R1 + 1;
            ctx.R1 = 1 & 0xFF;
            ctx.R1 = ctx.R1 << 12;
            Memory.Write32((ctx.R2 + 12), ctx.R3);
            ctx.C = ctx.R3 >= ctx.R1;
            if (!ctx.C) {
                Scheduler.Cycles += 4;
                goto resume_0x038037B8;
            }
            Scheduler.Cycles += 18;
            // Sum >> 12 is the mean of 4096 samples; subtracting 128 and sign-extending the low
            // byte gives a signed deviation in R3. A sum of 532480 gives 130, so R3 = 2.
            ctx.R1 = ctx.R4 >> 12;
            ctx.R1 = ctx.R1 - 128;
            ctx.R1 = ctx.R1 << 24;
            ctx.R3 = (uint)((int)ctx.R1 >> 24);
            ctx.R1 = 0 & 0xFF;
            // R4 is the signed offset byte at offset 0 of the block.
            ctx.R4 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            {
                uint _l = ctx.R3;
                uint _r = ctx.R4;
                uint _res = _l-_r;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
            }
            // If the deviation is greater than the offset and the offset is below 12, the offset
            // is stored back as offset + 1; with R3 = 2 and an offset of 0, it becomes 1.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += 4;
            }
            else {
                Scheduler.Cycles += 4;
                {
                    uint _l = ctx.R4;
                    uint _r = 12 & 0xFF;
                    uint _res = _l-_r;
                    ctx.N = (int)_res < 0;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
                }
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += 4;
                }
                else {
                    Scheduler.Cycles += 4;
                    ctx.R1 = ctx.R4 + 1;
                    Scheduler.Cycles += 4;
                    goto resume_0x038037AE;
                }
            }
            // Reached when the deviation is not greater than the offset, or the offset is already
            // 12. A deviation that is equal or greater leads straight to the reset.
            resume_0x0380379A:;
            Scheduler.Cycles += 4;
            {
                uint _l = ctx.R3;
                uint _r = ctx.R4;
                uint _res = _l-_r;
                ctx.N = (int)_res < 0;
                ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += 4;
                goto resume_0x038037B0;
            }
            Scheduler.Cycles += 8;
            // ~11 is -12: the offset is decremented only while it is above -12 and the deviation
            // is below it.
            ctx.R1 = 11 & 0xFF;
            ctx.R1 = ~ctx.R1;
            {
                uint _l = ctx.R4;
                uint _r = ctx.R1;
                uint _res = _l-_r;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += 4;
                goto resume_0x038037B0;
            }
            // Reloads the block address into R2, because the store at 0x038037AE writes through R2
            // and the path from the offset check arrives with R2 already holding it.
            Scheduler.Cycles += 12;
            ctx.R2 = LibRecomp.ARM7.Loads.Word(0x038037EC);
            ctx.R1 = 0 & 0xFF;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            ctx.R1 = ctx.R1 - 1;
            resume_0x038037AE:;
            Scheduler.Cycles += 2;
            Memory.Write8(ctx.R2, (byte)ctx.R1);
            // Clears both sum and count, so the next 4096 samples form a new mean.
            resume_0x038037B0:;
            Scheduler.Cycles += 10;
            ctx.R1 = LibRecomp.ARM7.Loads.Word(0x038037EC);
            ctx.R2 = 0 & 0xFF;
            Memory.Write32((ctx.R1 + 12), ctx.R2);
            Memory.Write32((ctx.R1 + 16), ctx.R2);
            // Every path reaches this point with R1 = 0, which the negative clamp below relies on.
            resume_0x038037B8:;
            Scheduler.Cycles += 16;
            ctx.R2 = LibRecomp.ARM7.Loads.Word(0x038037EC);
            ctx.R1 = 0 & 0xFF;
            // Subtracts the signed offset from the scaled sample: 37 with an offset of 1 gives 36.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            ctx.R0 = ctx.R0 - ctx.R2;
            {
                uint _l = ctx.R0;
                uint _r = 255 & 0xFF;
                uint _res = _l-_r;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
            }
            // The comparisons are signed, so a result above 255 becomes 255, e.g. 250 with an
            // offset of -12 gives 262, which clamps to 255.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += 4;
            }
            else {
                Scheduler.Cycles += 4;
                ctx.R0 = 255 & 0xFF;
                Scheduler.Cycles += 4;
                goto resume_0x038037CE;
            }
            resume_0x038037C8:;
            Scheduler.Cycles += 4;
            {
                uint _l = ctx.R0;
                uint _r = 0 & 0xFF;
                uint _res = _l-_r;
                ctx.N = (int)_res < 0;
                ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += 4;
            }
            else {
                // A negative result, e.g. 5 with an offset of 12 giving -7, is replaced by R1 + 0,
                // which is 0.
                Scheduler.Cycles += 2;
                {
                    uint _l = ctx.R1;
                    uint _r = 0 & 0xFF;
                    uint _res = _l+_r;
                    ctx.V = (int)((_l ^ _res) & (_r ^ _res)) < 0;
                    ctx.R0 = _res;
                }
            }
            resume_0x038037CE:;
            Scheduler.Cycles += 14;
            // Zero-extends the low halfword and sets flags from it; after clamping, R0 is already
            // 0..255.
            ctx.R0 = ctx.R0 << 16;
            {
                uint _res = ctx.R0 >> 16;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R0 = _res;
            }
            {
                // Restores R3, R4 and R5 from the frame saved at entry.
                uint _sp = ctx.R13;
                ctx.R3 = Memory.Read32(_sp + 0);
                ctx.R4 = Memory.Read32(_sp + 4);
                ctx.R5 = Memory.Read32(_sp + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 3);
                ctx.R13 = ctx.R13 + 12;
            }
            {
                // The fourth saved word, the entry R14, is loaded into R3 and used as the return
                // target, replacing the R3 just restored.
                uint _sp = ctx.R13;
                ctx.R3 = Memory.Read32(_sp + 0);
                ctx.R13 = ctx.R13 + 4;
            }
            {
                uint _target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                // A target equal to the entry R14 is a normal return. Any other target goes to a
                // matching internal label, raises JumpError if it lies elsewhere inside this
                // routine, or otherwise runs through IndirectJump and TailJump.
                if ((_target & ~1u) != _prevLR) {
                    switch (_target & ~1u) {
                        case 0x03803736: goto resume_0x03803736;
                        case 0x0380374A: goto resume_0x0380374A;
                        case 0x0380379A: goto resume_0x0380379A;
                        case 0x038037AE: goto resume_0x038037AE;
                        case 0x038037B0: goto resume_0x038037B0;
                        case 0x038037B8: goto resume_0x038037B8;
                        case 0x038037C8: goto resume_0x038037C8;
                        case 0x038037CE: goto resume_0x038037CE;
                    }
                    if (((_target & ~1u) >= 0x03803732 && (_target & ~1u) < 0x038037D8)) { throw JumpError("FUN_03803730", 0x038037D6, _target); }
                    uint _lr = ctx.R14;
                    IndirectJump(ctx, _target);
                    TailJump(ctx, _lr, _prevLR);
                }
                // The CPSR T bit (0x20) is set from the return address bit 0, so the caller
                // continues in the matching Thumb or ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Clears the halfword register at the address loaded from 0x03803810, waits for bit 7 of
        /// the register 2 bytes below it to clear, then returns its low byte, zero-extended, in R0.
        /// </summary>
        public static void FUN_038037F0(RecompContext ctx) {
            NoteEntry(0x038037F0);
            uint _prevLR = ctx.R14 & ~1u;
            // A pending resume at 0x038037FA skips the setup and enters the polling loop directly,
            // with R0 and R2 as the earlier run left them.
            if (!HasPendingResume || !TakePendingResume(0x038037FA)) {
                Scheduler.Cycles += 12;
                NoteBlock(ctx, 0x038037F0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x038037F0);
                }
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x03803810);
                ctx.R1 = 0 & 0xFF;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                {
                    uint _l = ctx.R0;
                    uint _r = 2 & 0xFF;
                    uint _res = _l-_r;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
                    ctx.R2 = _res;
                }
                ctx.R0 = 128 & 0xFF;
            }
            // Each pass polls the halfword at R2; a set bit 7 charges 4 extra cycles and polls
            // again.
            while (true) {
                Scheduler.Cycles += 8;
                NoteBlock(ctx, 0x038037FA);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x038037FA);
                }
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R2);
                ctx.Z = (ctx.R1 & ctx.R0) == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += 18;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(0x03803810);
                    ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0);
                    // Shifting left and right by 24 keeps only the low byte of the halfword just
                    // read; the later 16-bit shift pair leaves that byte unchanged and only sets
                    // the flags.
                    ctx.R0 = ctx.R0 << 24;
                    ctx.R0 = ctx.R0 >> 24;
                    ctx.R0 = ctx.R0 << 16;
                    {
                        uint _res = ctx.R0 >> 16;
                        ctx.N = (int)_res < 0;
                        ctx.Z = _res == 0;
                        ctx.C = (ctx.R0 & 0x8000) != 0;
                        ctx.R0 = _res;
                    }
                    {
                        uint _target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                        // A return target other than the entry R14 goes back into the polling loop
                        // if it is 0x038037FA, raises JumpError if it falls elsewhere in this
                        // routine, or is handed to IndirectJump and TailJump.
                        if ((_target & ~1u) != _prevLR) {
                            switch (_target & ~1u) {
                                case 0x038037FA: goto resume_0x038037FA;
                            }
                            if (((_target & ~1u) >= 0x038037F2 && (_target & ~1u) < 0x0380380E)) { throw JumpError("FUN_038037F0", 0x0380380C, _target); }
                            uint _lr = ctx.R14;
                            IndirectJump(ctx, _target);
                            TailJump(ctx, _lr, _prevLR);
                        }
                    }
                    break;
                }
                else {
                    Scheduler.Cycles += 4;
                }
                resume_0x038037FA:;
            }
            // Sets the CPSR T bit from bit 0 of R14, so execution continues in the state encoded
            // in the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
