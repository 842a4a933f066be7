/*
 * Emulates two guest Thumb routines on the ARM9 that each take a record pointer in R0. Each tests
 * flag bits in the word at offset 8 and finishes by advancing the pointer stored at offset 0, by 3
 * in FUN_0201D0D4 and by 2 in FUN_0201D194, reading bytes through that pointer along the way. Both
 * charge fetch and jump cycles to Scheduler.Cycles as they run, and push registers to guest memory
 * through R13, popping them at the end. If a callee starts an unwind, TryResumeAt decides whether
 * to stop, and a later entry with HasPendingResume jumps straight to the matching label. The
 * return path compares the popped return address with the entry R14 and with the routine's
 * internal labels before falling back to IndirectJump and TailJump.
 */
using System;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Works on the record in R0, which stays in R5 throughout. Unless flag 0x200 at +8 is
            /// set, it copies the byte at [[R5]+1] to +172, sets flag 4 and points the word at +184
            /// at R5+428. It may then call a handler at [[R5+4]+28] when that byte's bit is
            /// enabled, and updates flag bit 0 from the word that +184 points at. On every path the
            /// pointer at +0 then moves forward by 3.
            /// </summary>
            public static void FUN_0201D0D4(RecompContext ctx)
            {
                NoteEntry(33673428u);
                // _rt is the caller's return address without the Thumb bit; in the epilogue, a
                // popped address equal to it counts as an ordinary return to the caller.
                uint _rt = ctx.R14 & ~1u;   // return address for generic jump
                // Resume tail-jumps back here after the unwind.
                if (HasPendingResume) {
                    // Each address here is a resume point after a call or branch inside this
                    // routine; when an unwind left one of them pending, control goes straight to
                    // its label and the prologue is not run again.
                    if (TakePendingResume(33673490u)) goto resume_lab_0;
                    if (TakePendingResume(33673492u)) goto resume_lab_1;
                    if (TakePendingResume(33673530u)) goto resume_lab_2;
                    if (TakePendingResume(33673534u)) goto resume_lab_3;
                    if (TakePendingResume(33673550u)) goto resume_lab_4;
                    if (TakePendingResume(33673568u)) goto resume_lab_5;
                    if (TakePendingResume(33673576u)) goto resume_lab_6;
                    if (TakePendingResume(33673578u)) goto resume_lab_7;
                    if (TakePendingResume(33673604u)) goto resume_lab_8;
                    if (TakePendingResume(33673610u)) goto resume_lab_9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33673408u, 6, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33673440u, 2, true);
                NoteBlock(ctx, 33673428u);
                // Pending scheduler events are serviced once the accumulated cycles reach
                // NextEvent, before any guest register is pushed.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33673428u);
                {
                    uint _sp = ctx.R13;
                    // Pushes R4, R5, R6 and LR as a 16-byte block below SP, lowest register at the
                    // lowest address; the epilogue reads them back at the same offsets, so both
                    // must stay in step.
                    uint _saveAddr = (_sp - 0x10);
                    Memory.Write32(_saveAddr, ctx.R4);     // 33673428
                    Memory.Write32(_saveAddr + 4, ctx.R5);     // 33673428
                    Memory.Write32(_saveAddr + 8, ctx.R6);     // 33673428
                    Memory.Write32(_saveAddr + 12, ctx.R14);   // 33673428
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_saveAddr, 4, true);
                    ctx.R13 -= 0x10;
                }
                ctx.R5 = ctx.R0;
                // The word at +8 is the record's flag word, and R3 becomes the mask 0x200 (2 <<
                // 8).
                ctx.R0 = Loads.Word(ctx.R5 + (uint)(8));
                ctx.R3 = (uint)(2);
                ctx.R3 = ctx.R3 << (int)(8);
                ctx.R1 = ctx.R0;
                ctx.Z = (ctx.R1 & ctx.R3) == 0u;
                // With flag 0x200 set, everything down to resume_lab_9 is skipped and only the
                // advance of the +0 pointer runs.
                if (ctx.Z == false) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673610u, true);
                    goto resume_lab_9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33673440u, 14, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33673472u, 5, true);
                ctx.R1 = Loads.Word(ctx.R5);
                // R3 turns from 0x200 into 428 (512 − 84), the offset of the area whose address
                // goes into the word at +184.
                ctx.R3 = ctx.R3 - 84u;
                // The byte at offset 1 of the buffer that +0 points to is stored at +172 and read
                // back into R2, which keeps it for the bit test further down.
                ctx.R2 = Memory.Read8(ctx.R1 + (uint)(1));
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 172u;
                Memory.Write8(ctx.R1, (byte)(ctx.R2));
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 172u;
                ctx.R2 = Memory.Read8(ctx.R1);
                ctx.R1 = (uint)(4);
                // R0 still holds the flag word read from +8, so this sets flag 4 without
                // disturbing the other bits.
                ctx.R0 |= ctx.R1;
                Memory.Write32(ctx.R5 + (uint)(8), ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5 + ctx.R3;
                ctx.R0 = ctx.R0 + 184u;
                // +184 now holds R5+428; the handler call and the stores at resume_lab_3 and later
                // all load through it, so it must be written first.
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R5 + (uint)(20));
                // R4 becomes the byte at +142 when the word at +20 is nonzero, and 0 otherwise;
                // only R4 == 2 leads to the call through +20 further down, so that call runs only
                // when +20 was nonzero at this read.
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z == true) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673490u, true);
                    goto resume_lab_0;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33673472u, 4, true);
                    ctx.R0 = ctx.R5;
                    ctx.R0 = ctx.R0 + 142u;
                    ctx.R4 = Memory.Read8(ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673492u, true);
                    goto resume_lab_1;
                }
                resume_lab_0: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33673472u, 1, true);
                ctx.R4 = (uint)(0);
                resume_lab_1: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33673472u, 4, true);
                // R3 is the object stored at +4; when its word at +24 is zero, the enable test and
                // the handler call are skipped and resume_lab_3 runs.
                ctx.R3 = Loads.Word(ctx.R5 + (uint)(4));
                ctx.R1 = Loads.Word(ctx.R3 + (uint)(24));
                {
                    uint _a = ctx.R1;
                    uint _b = (uint)(0);
                    uint _r = _a - _b;
                    ctx.Z = _r == 0u;
                    ctx.C = _a >= _b;
                }
                if (ctx.Z == true) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673534u, true);
                    goto resume_lab_3;
                }
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(33673472u, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33673504u, 8, true);
                // Bit lookup: the byte in R2 selects bit (R2 & 31) of word number R2 >> 5 in the
                // array at R3+108. For R2 = 37, R6 = 1 << 5 and the word is read from R3+108+4.
                ctx.R0 = (uint)(31);
                ctx.R6 = (uint)(1);
                ctx.R0 &= ctx.R2;
                ctx.R6 = Shifter.LSL(ctx.R6, ctx.R0);
                ctx.R0 = ctx.R2 >> (int)(5);
                ctx.R0 = ctx.R0 << (int)(2);
                ctx.R0 = ctx.R3 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R0 + (uint)(108));
                // A clear bit skips the handler and goes to resume_lab_3, as if the handler had
                // returned zero.
                ctx.Z = (ctx.R0 & ctx.R6) == 0u;
                if (ctx.Z == true) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673534u, true);
                    goto resume_lab_3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33673504u, 5, true);
                ctx.R0 = ctx.R5;
                {
                    uint _a = ctx.R0;
                    uint _b = (uint)(184);
                    uint _r = _a + _b;
                    ctx.N = (_r >> 31) != 0u; ctx.Z = _r == 0u;
                    ctx.C = _r < _a; ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0u;
                    ctx.R0 = _r;
                }
                // The handler at [R3+28] receives the address stored at +184 in R0; LookupFunc
                // resolves the target, and the low bit of R3 selects Thumb or ARM timing.
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R3 = Loads.Word(ctx.R3 + (uint)(28));
                ctx.R14 = 33673531u;  // return addr + Thumb
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0u);
                ctx.R14 = 33673531u;  // return addr (+Thumb)
                LookupFunc(ctx.R3)(ctx);
                // If the handler began an unwind, TryResumeAt either lets execution continue at
                // resume_lab_2 or returns at once, leaving the rest to a later re-entry.
                if (IsUnwinding) {
                    if (!TryResumeAt(33673530u)) return;
                }
                resume_lab_2: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33673504u, 2, true);
                // A nonzero handler result skips the default store at resume_lab_3.
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z == false) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673550u, true);
                    goto resume_lab_4;
                }
                resume_lab_3: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33673504u, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33673536u, 7, true);
                // Default path: bit 0 of the byte at [[R5]+2] is written as a whole word to the
                // address held at +184.
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R1 = Memory.Read8(ctx.R0 + (uint)(2));
                ctx.R0 = (uint)(1);
                ctx.R1 &= ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 184u;
                ctx.R0 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R0, ctx.R1);
                resume_lab_4: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33673536u, 2, true);
                // Only R4 == 2 calls the function at +20; any other value reaches resume_lab_6,
                // which sets R0 to 0.
                ctx.Z = ctx.R4 - 2u == 0u;
                if (ctx.Z == false) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673576u, true);
                    goto resume_lab_6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33673536u, 7, true);
                ctx.R1 = Loads.Word(ctx.R5 + (uint)(8));
                ctx.R0 = (uint)(64);
                // Flag 0x40 is cleared before the call, and R0 is the record itself, so the callee
                // can set 0x40 again; the flag word is read again afterwards to see whether it
                // did.
                ctx.R1 &= ~ctx.R0;
                Memory.Write32(ctx.R5 + (uint)(8), ctx.R1);
                ctx.R1 = Loads.Word(ctx.R5 + (uint)(20));
                {
                    uint _a = ctx.R5;
                    uint _b = (uint)(0);
                    uint _r = _a + _b;
                    ctx.N = (_r >> 31) != 0u; ctx.Z = _r == 0u;
                    ctx.C = _r < _a; ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0u;
                    ctx.R0 = _r;
                }
                ctx.R14 = 33673569u;  // return addr + Thumb
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0u);
                ctx.R14 = 33673569u;  // return addr (+Thumb)
                LookupFunc(ctx.R1)(ctx);
                // Same unwind rule as the handler call, resuming at resume_lab_5.
                if (IsUnwinding) {
                    if (!TryResumeAt(33673568u)) return;
                }
                resume_lab_5: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33673568u, 4, true);
                ctx.R1 = Loads.Word(ctx.R5 + (uint)(8));
                ctx.R0 = (uint)(64);
                // R0 keeps only bit 0x40; if the callee set it, resume_lab_7 branches to
                // resume_lab_9 and flag bit 0 is left unchanged.
                ctx.R0 &= ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33673578u, true);
                goto resume_lab_7;
                resume_lab_6: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33673568u, 1, true);
                ctx.R0 = (uint)(0);
                resume_lab_7: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33673568u, 2, true);
                // R0 here is 0x40 or 0 from the call path, or 0 from resume_lab_6.
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z == false) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673610u, true);
                    goto resume_lab_9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33673568u, 7, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 184u;
                // R1 holds the flag word. Bit 0 is set when the word at the address in +184 is
                // nonzero and cleared when it is zero; either way the result is stored back to +8.
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R5 + (uint)(8));
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z == true) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673604u, true);
                    goto resume_lab_8;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33673568u, 2, true);
                    Scheduler.Cycles += CPUTiming.FetchCycles(33673600u, 2, true);
                    ctx.R0 = (uint)(1);
                    ctx.R0 |= ctx.R1;
                    Memory.Write32(ctx.R5 + (uint)(8), ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673610u, true);
                    goto resume_lab_9;
                }
                resume_lab_8: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33673600u, 3, true);
                ctx.R0 = (uint)(1);
                ctx.R1 &= ~ctx.R0;
                Memory.Write32(ctx.R5 + (uint)(8), ctx.R1);
                resume_lab_9: ;
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(33673600u, 4, true);
                // Every path ends here, and the pointer at +0 moves forward by 3 bytes.
                ctx.R0 = Loads.Word(ctx.R5);
                {
                    uint _a = ctx.R0;
                    uint _b = (uint)(3);
                    uint _r = _a + _b;
                    ctx.N = (_r >> 31) != 0u; ctx.Z = _r == 0u;
                    ctx.C = _r < _a; ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0u;
                    ctx.R0 = _r;
                }
                Memory.Write32(ctx.R5, ctx.R0);
                uint _retAddr;
                {
                    // Pops R4–R6 and the saved LR from the 16-byte block the prologue wrote, then
                    // releases it from SP.
                    uint _sp = ctx.R13;
                    uint _loadAddr = (_sp);
                    ctx.R4 = Memory.Read32(_loadAddr);   // 33673428
                    ctx.R5 = Memory.Read32(_loadAddr + 4);   // 33673428
                    ctx.R6 = Memory.Read32(_loadAddr + 8);   // 33673428
                    _retAddr = Memory.Read32(_loadAddr + 12);   // 33673428
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_loadAddr, 4, false);
                    ctx.R13 += 0x10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_retAddr, (_retAddr & 1) != 0);   // 33673428
                    // A popped address equal to the entry R14 is a plain return; an address
                    // matching one of the internal resume points jumps back into this body
                    // instead.
                    if ((_retAddr & ~1u) == _rt) goto done;   // 33673428 (generic return)
                    switch (_retAddr & ~1u) {   // 33673428
                            case 33673490:   // 33673428
                                goto resume_lab_0;
                            case 33673492:   // 33673428
                                goto resume_lab_1;
                            case 33673530:   // 33673428
                                goto resume_lab_2;
                            case 33673534:   // 33673428
                                goto resume_lab_3;
                            case 33673550:   // 33673428
                                goto resume_lab_4;
                            case 33673568:   // 33673428
                                goto resume_lab_5;
                            case 33673576:   // 33673428
                                goto resume_lab_6;
                            case 33673578:   // 33673428
                                goto resume_lab_7;
                            case 33673604:   // 33673428
                                goto resume_lab_8;
                            case 33673610:   // 33673428
                                goto resume_lab_9;
                        default:
                            // Any other address inside the routine's range has no label to land
                            // on, so JumpError is thrown. Addresses outside it go through
                            // IndirectJump, then TailJump with the LR from before that jump and
                            // _rt.
                            if ((_retAddr & ~1u) >= 0x0201D0D6 && (_retAddr & ~1u) <= 0x0201D191) throw JumpError("FUN_0201D0D4", 0x0201D190, _retAddr);
                                uint _linkLr = ctx.R14;
                                IndirectJump(ctx, _retAddr);
                                TailJump(ctx, _linkLr, _rt);
                                goto done;
                    }
                }
            done: ;
                // Bit 5 of CPSR, the Thumb T bit, is set from the low bit of the return address,
                // so execution continues in the state that address encodes.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_retAddr & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Works on the record in R0, which stays in R4. When flag 0x200 at +8 is clear, flag 1
            /// is set and flag 0x100 is clear, it writes 20 to a fixed address and calls
            /// FUN_01FF97FC with a pointer to a stack copy of the byte at [[R4]+1]. On every path
            /// it then advances the pointer at +0 by 2.
            /// </summary>
            public static void FUN_0201D194(RecompContext ctx)
            {
                NoteEntry(33673620u);
                uint _rt = ctx.R14 & ~1u;   // return address for generic jump
                // Resume tail-jumps back here after the unwind.
                if (HasPendingResume) {
                    // The only resume point is the one after the FUN_01FF97FC call, and it
                    // coincides with the common tail.
                    if (TakePendingResume(33673670u)) goto resume_0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33673600u, 6, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33673632u, 2, true);
                NoteBlock(ctx, 33673620u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33673620u);
                {
                    uint _sp = ctx.R13;
                    // Pushes R3, R4 and LR as a 12-byte block; R3 is not used in the body but is
                    // pushed and popped with the others.
                    uint _saveAddr = (_sp - 0xC);
                    Memory.Write32(_saveAddr, ctx.R3);     // 33673620
                    Memory.Write32(_saveAddr + 4, ctx.R4);     // 33673620
                    Memory.Write32(_saveAddr + 8, ctx.R14);   // 33673620
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_saveAddr, 3, true);
                    ctx.R13 -= 0xC;
                }
                // Reserves a 4-byte scratch slot at SP, released by the matching add before the
                // pop.
                ctx.R13 = ctx.R13 - 4;
                ctx.R4 = ctx.R0;
                ctx.R1 = (uint)(2);
                ctx.R0 = Loads.Word(ctx.R4 + (uint)(8));
                ctx.R1 = ctx.R1 << (int)(8);
                // Three tests, any of which jumps to resume_0: flag 0x200 set, flag 1 clear, or
                // flag 0x100 set.
                ctx.Z = (ctx.R1 & ctx.R0) == 0u;
                if (ctx.Z == false) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673670u, true);
                    goto resume_0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33673632u, 4, true);
                ctx.R1 = (uint)(1);
                ctx.R2 = ctx.R0;
                ctx.Z = (ctx.R2 & ctx.R1) == 0u;
                if (ctx.Z == true) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673670u, true);
                    goto resume_0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33673632u, 6, true);
                ctx.R2 = Loads.Word(ctx.R4);
                {
                    // R1 becomes 1 + 255 = 256, the 0x100 mask for the third test.
                    uint _a = ctx.R1;
                    uint _b = (uint)(255);
                    uint _r = _a + _b;
                    ctx.C = _r < _a; ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0u;
                    ctx.R1 = _r;
                }
                ctx.R2 = Memory.Read8(ctx.R2 + (uint)(1));
                ctx.Z = (ctx.R0 & ctx.R1) == 0u;
                // The byte at [[R4]+1] goes to the scratch slot before the 0x100 test, so it is
                // written even when that test skips the call.
                Memory.Write32(ctx.R13, ctx.R2);
                if (ctx.Z == false) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33673670u, true);
                    goto resume_0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33673632u, 4, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33673664u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33673680u);
                // R1 is overwritten with the fixed address, so the call receives R0 = SP (the
                // scratch slot), R1 = that address and R2 = 4.
                ctx.R1 = 67109888u;
                ctx.R0 = (uint)(20);
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R0 = ctx.R13;
                {
                    uint _v = (uint)(4);
                    ctx.N = (_v >> 31) != 0u; ctx.Z = _v == 0u;
                    ctx.R2 = _v;
                }
                Scheduler.Cycles += 2;  // LDR =imm32 literal pool load
                ctx.R14 = 33673671u;  // return addr + Thumb
                // PushActiveCall and PopActiveCall bracket the direct call with its resume
                // address; an unwind from inside it is then handled by TryResumeAt, as in
                // FUN_0201D0D4.
                PushActiveCall(33673670u);
                Funcs.FUN_01FF97FC(ctx);
                PopActiveCall();
                if (IsUnwinding) {
                    if (!TryResumeAt(33673670u)) return;
                }
            resume_0: ;
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(33673664u, 5, true);
                // All paths meet here: the pointer at +0 advances by 2, then the scratch slot is
                // released.
                ctx.R0 = Loads.Word(ctx.R4);
                {
                    uint _a = ctx.R0;
                    uint _b = (uint)(2);
                    uint _r = _a + _b;
                    ctx.N = (_r >> 31) != 0u; ctx.Z = _r == 0u;
                    ctx.C = _r < _a; ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0u;
                    ctx.R0 = _r;
                }
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R13 = ctx.R13 + 4;
                uint _retAddr;
                {
                    uint _sp = ctx.R13;
                    uint _loadAddr = (_sp);
                    ctx.R3 = Memory.Read32(_loadAddr);   // 33673620
                    ctx.R4 = Memory.Read32(_loadAddr + 4);   // 33673620
                    // Pops R3, R4 and the return address; the same return dispatch as in
                    // FUN_0201D0D4 follows, with resume_0 as its only internal target.
                    _retAddr = Memory.Read32(_loadAddr + 8);   // 33673620
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_loadAddr, 3, false);
                    ctx.R13 += 0xC;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_retAddr, (_retAddr & 1) != 0);   // 33673620
                    if ((_retAddr & ~1u) == _rt) goto done;   // 33673620 (generic return)
                    switch (_retAddr & ~1u) {   // 33673620
                            case 33673670:   // 33673620
                                goto resume_0;
                        default:
                            // An address inside this routine other than resume_0 throws JumpError;
                            // addresses outside it go through IndirectJump and then TailJump.
                            if ((_retAddr & ~1u) >= 0x0201D196 && (_retAddr & ~1u) <= 0x0201D1D3) throw JumpError("FUN_0201D194", 0x0201D1CE, _retAddr);
                                uint _linkLr = ctx.R14;
                                IndirectJump(ctx, _retAddr);
                                TailJump(ctx, _linkLr, _rt);
                                goto done;
                    }
                }
            done: ;
                // Sets the T bit from the low bit of the popped return address, as at the end of
                // FUN_0201D0D4.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_retAddr & 1u) << 5), 0xFF);
            }
        }
    }
}
