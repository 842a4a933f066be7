/*
 * Three routines run ARM9 guest code on a RecompContext register file, charging cycles to
 * Scheduler.Cycles and reading and writing guest memory through Memory and Loads. FUN_0201A96C
 * makes a sequence of guest calls that share a 40-byte stack frame: its callees fill locals in
 * that frame, and it then passes those locals to FUN_0201A934, which writes a record at a computed
 * offset, and finally to FUN_0201ADA0. FUN_0201AA04 calls a function pointer stored in the object
 * in R0, but only when the two words it checks are both nonzero. Each routine can be re-entered
 * partway through when Recomp reports a pending resume at one of its call sites or branch targets.
 * On a normal return, each routine sets the Thumb bit of CPSR from bit 0 of its return address.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            //0201a934 FUN_0201A934
            public static void FUN_0201A934(RecompContext ctx) {
                // FUN_0201A934 expects R0 to point at a source object, R1 to hold a byte offset
                // and R2 an addend. It builds a record at [R0+24]+R1 from the object's words at
                // +4, +0 and +8. It then fills one or two more record words, depending on whether
                // the byte at address [R0+0] equals 42. R4 and R5 are preserved by a push on entry
                // and a matching pop on return.
                Recomp.NoteEntry(0x201A934u);
                // This is the caller's return address with the Thumb bit cleared; a return target
                // equal to it means a plain return rather than a jump elsewhere.
                var __savedLR = ctx.R14 & ~1u;
                // A pending resume at 0x201A960 skips the entry block and the byte comparison and
                // starts directly in the loop below. Any other resume state runs the routine from
                // the top.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x201A960u)) {
                    // Fetch costs for this block are charged up front across two fetch windows, so
                    // the event check below sees the updated count.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x201A920u, 6, true) + CPUTiming.FetchCycles(0x201A940u, 7, true);
                    Recomp.NoteBlock(ctx, 0x0201A934u);
                    // Once the cycle counter reaches the next scheduled event, pending events are
                    // serviced before the block body runs.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x0201A934u);
                    }

                    {
                        // Push R4 and R5. R4 goes to the lower address and the stack pointer drops
                        // by 8, and the sequential-access saving for the two stores is subtracted
                        // from the cycle count.
                        uint __sp = ctx.R13;
                        uint __addr1 = __sp - 8;
                        Memory.Write32(__addr1, ctx.R4);
                        Memory.Write32(__addr1 + 4, ctx.R5);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr1, 2, true);
                        ctx.R13 = __sp - 8;
                    }
                    // R5 is the record area base, loaded from the object's word at +24, and R3 =
                    // base + R1 addresses the record. For example, base 0x02100000 with R1 = 0x20
                    // puts the record at 0x02100020.
                    ctx.R5 = Loads.Word(ctx.R0 + 24);
                    ctx.R4 = Loads.Word(ctx.R0 + 4);
                    ctx.R3 = ctx.R5 + ctx.R1;
                    // Record word 0 gets the object's word at +4, word 1 its word at +0 and word 2
                    // its word at +8. R1 is reused as scratch, so the incoming offset is lost
                    // after this point.
                    Memory.Write32(ctx.R5 + ctx.R1, ctx.R4);
                    ctx.R1 = Loads.Word(ctx.R0 + 0);
                    Memory.Write32(ctx.R3 + 4, ctx.R1);
                    ctx.R1 = Loads.Word(ctx.R0 + 8);
                    Memory.Write32(ctx.R3 + 8, ctx.R1);
                    // The object's word at +0 is used as a byte pointer, and only the byte it
                    // points to is compared with 42 to choose the branch.
                    ctx.R1 = Loads.Word(ctx.R0 + 0);
                    ctx.R1 = Memory.Read8(ctx.R1);
                    ctx.Z = ctx.R1 - 42u == 0u;
                    // In the not-equal case only jump cycles are charged here. Control then drops
                    // out of the outer if into the loop, whose first pass runs the 0x201A960 block
                    // with R0 still pointing at the object.
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x201A960u, true);
                    } else {
                        // In the equal case, record word 3 gets the address of record word 4 (R3 +
                        // 16). Word 4 then gets the word loaded through the pointer at object+4,
                        // plus R2.
                        ctx.R1 = ctx.R3;
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x201A940u, 9, true);
                        ctx.R1 = ctx.R1 + 16;
                        Memory.Write32(ctx.R3 + 12, ctx.R1);
                        ctx.R0 = Loads.Word(ctx.R0 + 4);
                        ctx.R0 = Loads.Word(ctx.R0 + 0);
                        {
                            // This is an add that sets flags: N is bit 31 of the sum, Z marks a
                            // zero sum, C is the unsigned carry out and V the signed overflow. For
                            // 0xFFFFFFFF + 1 the sum is 0, so Z and C are set, while V stays clear
                            // because the operands' signs differ.
                            uint __a = ctx.R0, __b = ctx.R2, __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0u;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R0 = __r;
                        }
                        Memory.Write32(ctx.R3 + 16, ctx.R0);

                        {
                            // Pop R4 and R5 from the two words pushed on entry and raise the stack
                            // pointer by 8.
                            uint __sv0 = ctx.R13;
                            uint __addr1 = __sv0;
                            ctx.R4 = Memory.Read32(__addr1);
                            ctx.R5 = Memory.Read32(__addr1 + 4);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr1, 2, false);
                            ctx.R13 = __sv0 + 8;
                        }
                        // The return target is the current R14. The routine leaves when the target
                        // equals the saved return address or is anything other than 0x201A960. A
                        // target of 0x201A960 that differs from the saved return falls into the
                        // loop below instead.
                        var __t = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1u) != 0);
                        if ((__t & ~1u) == __savedLR || (__t & ~1u) != 0x201A960u) {
                            if ((__t & ~1u) != __savedLR) {
                                // A target inside the fixed window tested here raises a jump error
                                // naming this routine.
                                if ((__t & ~1u) - 33663286u <= 51u) {
                                    throw Recomp.JumpError("FUN_0201A934", 33663326u, __t);
                                }
                                // Any other target is executed through IndirectJump, after which
                                // TailJump continues with the saved return address.
                                var __retAddr = ctx.R14;
                                Recomp.IndirectJump(ctx, __t);
                                Recomp.TailJump(ctx, __retAddr, __savedLR);
                            }
                            // CPSR bit 5, the ARM Thumb state bit, is set from bit 0 of R14, and
                            // every other CPSR bit is kept.
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                            return;
                        }
                    }
                }
                // The loop body is the 0x201A960 block. It is reached from the not-equal branch,
                // from a pending resume, or from a return to 0x201A960, and it repeats only while
                // R14 names 0x201A960 rather than the saved return address.
                while (true) {
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x201A960u, 5, true);
                    }
                    // Here record word 3 gets the object's word at +4 plus R2. Unlike the equal
                    // case, that word is not dereferenced first, and record word 4 is not written.
                    ctx.R0 = Loads.Word(ctx.R0 + 4);
                    {
                        uint __a = ctx.R0, __b = ctx.R2, __r = __a + __b;
                        ctx.N = (int)__r < 0;
                        ctx.Z = __r == 0u;
                        ctx.C = __r < __a;
                        ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                        ctx.R0 = __r;
                    }
                    Memory.Write32(ctx.R3 + 12, ctx.R0);

                    {
                        // This is the same two-word pop of R4 and R5 as in the equal branch,
                        // raising the stack pointer by 8.
                        uint __sv1 = ctx.R13;
                        uint __addr1 = __sv1;
                        ctx.R4 = Memory.Read32(__addr1);
                        ctx.R5 = Memory.Read32(__addr1 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr1, 2, false);
                        ctx.R13 = __sv1 + 8;
                    }
                    {
                        // Return dispatch works as in the equal branch, except that a return to
                        // 0x201A960 restarts this loop with continue instead of leaving.
                        var __t = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1u) != 0);
                        if ((__t & ~1u) != __savedLR) {
                            if ((__t & ~1u) == 0x201A960u) {
                                continue;
                            }
                            if ((__t & ~1u) - 33663286u <= 51u) {
                                throw Recomp.JumpError("FUN_0201A934", 33663336u, __t);
                            }
                            var __retAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, __t);
                            Recomp.TailJump(ctx, __retAddr, __savedLR);
                        }
                    }
                    break;
                }
                // This point is reached on a return to the saved address, and the Thumb bit
                // follows bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            //0201a96c FUN_0201A96C
            public static void FUN_0201A96C(RecompContext ctx) {
                // FUN_0201A96C takes an object pointer in R0 and keeps it in R5 throughout. It
                // makes up to eleven guest calls in order over a 40-byte local area that sits
                // above the saved R4 to R6 and LR. Block n runs whenever __step is at most n, so
                // starting at a higher step skips the earlier blocks and then falls through every
                // later one.
                Recomp.NoteEntry(0x201A96Cu);
                var __savedLR = ctx.R14 & ~1u;
                // __step selects the first block to run; 0 means a normal entry from the top.
                var __step = 0;
                // Each resume address maps to the block that starts just after that call site or
                // branch target. For example, a pending resume at 0x201A9B8, the return point of
                // the FUN_0201A824 call, sets __step to 7 and continues with the byte-assembly
                // block.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x201A97Au)) __step = 1;
                    else if (Recomp.TakePendingResume(0x201A984u)) __step = 2;
                    else if (Recomp.TakePendingResume(0x201A98Eu)) __step = 3;
                    else if (Recomp.TakePendingResume(0x201A99Au)) __step = 4;
                    else if (Recomp.TakePendingResume(0x201A9A2u)) __step = 5;
                    else if (Recomp.TakePendingResume(0x201A9ACu)) __step = 6;
                    else if (Recomp.TakePendingResume(0x201A9B8u)) __step = 7;
                    else if (Recomp.TakePendingResume(0x201A9D8u)) __step = 8;
                    else if (Recomp.TakePendingResume(0x201A9DEu)) __step = 9;
                    else if (Recomp.TakePendingResume(0x201A9E8u)) __step = 10;
                    else if (Recomp.TakePendingResume(0x201A9F2u)) __step = 11;
                    else if (Recomp.TakePendingResume(0x201AA00u)) __step = 12;
                }
                // This holds the popped return target so that the final CPSR write can take the
                // Thumb bit from it.
                uint __t;
                while (true) {
                    // The entry block pushes R4, R5, R6 and LR (16 bytes) and then reserves 40
                    // bytes of locals.
                    if (__step <= 0) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201A960u, 7, true);
                        Recomp.NoteBlock(ctx, 0x0201A96Cu);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x0201A96Cu);
                        }

                        {
                            uint __sp = ctx.R13;
                            uint __addr1 = __sp - 16;
                            Memory.Write32(__addr1, ctx.R4);
                            Memory.Write32(__addr1 + 4, ctx.R5);
                            Memory.Write32(__addr1 + 8, ctx.R6);
                            Memory.Write32(__addr1 + 12, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr1, 4, true);
                            ctx.R13 = __sp - 16;
                        }
                        // Locals occupy sp+0 through sp+39. The callees below receive pointers
                        // into this area (sp, sp+8, sp+12 and sp+16), and later blocks read their
                        // outputs back from it.
                        ctx.R13 = ctx.R13 - 40;
                        {
                            // R5 = R0, using an add of zero that sets flags. R5 keeps the object
                            // pointer, and later blocks reload R0 from it before their calls.
                            uint __a = ctx.R0, __b = 0u, __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0u;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R5 = __r;
                        }
                        // FUN_02019E94 gets the object's word at +16 in R0 and a pointer to the
                        // local at sp+16 in R1.
                        ctx.R0 = Loads.Word(ctx.R5 + 16);
                        ctx.R1 = ctx.R13 + 16;

                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019E94u, true);
                            {
                                // Each call sets LR to its return point with bit 0 set and records
                                // the call site as active. After the callee returns it checks for
                                // unwinding: if TryResumeAt rejects this site, the routine returns
                                // at once and leaves its guest stack frame as it is.
                                ctx.R14 = 0x201A97Bu;
                                Recomp.PushActiveCall(0x201A97Au);
                                Funcs.FUN_02019E94(ctx);
                                Recomp.PopActiveCall();

                                if (Recomp.IsUnwinding) {
                                    if (!Recomp.TryResumeAt(0x201A97Au)) {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // If the word at sp+20 is zero after the first call, FUN_0201AA70 is called;
                    // otherwise execution goes straight to block 2.
                    if (__step <= 1) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201A960u, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 20);
                        {
                            uint __a = ctx.R0, __b = 0u, __r = __a - __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0u;
                            ctx.C = __a >= __b;
                            ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                        }
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x201A984u, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x201A980u, 2, true);

                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AA70u, true);
                                {
                                    ctx.R14 = 0x201A985u;
                                    Recomp.PushActiveCall(0x201A984u);
                                    Funcs.FUN_0201AA70(ctx);
                                    Recomp.PopActiveCall();

                                    if (Recomp.IsUnwinding) {
                                        if (!Recomp.TryResumeAt(0x201A984u)) {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // R4 = sp+16 is kept as a pointer for later blocks. FUN_0201ACE0 gets the
                    // object in R0 and that pointer in R1.
                    if (__step <= 2) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201A980u, 5, true);
                        ctx.R4 = ctx.R13 + 16;
                        ctx.R0 = ctx.R5;
                        {
                            uint __a = ctx.R4, __b = 0u, __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0u;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R1 = __r;
                        }

                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ACE0u, true);
                            {
                                ctx.R14 = 0x201A98Fu;
                                Recomp.PushActiveCall(0x201A98Eu);
                                Funcs.FUN_0201ACE0(ctx);
                                Recomp.PopActiveCall();

                                if (Recomp.IsUnwinding) {
                                    if (!Recomp.TryResumeAt(0x201A98Eu)) {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // A nonzero word at object+0 clears object+12 and sets __step to 6, so blocks
                    // 4 and 5 are skipped. A zero word continues to block 4.
                    if (__step <= 3) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201A980u, 3, true);
                        ctx.R0 = Loads.Word(ctx.R5 + 0);

                        ctx.Z = ((uint)(ctx.R0)) == 0U;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x201A99Au, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x201A980u, 3, true);
                            ctx.R0 = 0;
                            Memory.Write32(ctx.R5 + 12, ctx.R0);

                            Scheduler.Cycles += CPUTiming.JumpCycles(0x201A9ACu, true);
                            __step = 6;
                        }
                    }
                    // FUN_0201A6E8 gets the object and the sp+16 pointer held in R4. Its R0 result
                    // is stored at object+12 in the next block.
                    if (__step <= 4) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201A980u, 3, true) + CPUTiming.FetchCycles(0x201A9A0u, 1, true);
                        ctx.R0 = ctx.R5;
                        {
                            uint __a = ctx.R4, __b = 0u, __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0u;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R1 = __r;
                        }

                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201A6E8u, true);
                            {
                                ctx.R14 = 0x201A9A3u;
                                Recomp.PushActiveCall(0x201A9A2u);
                                Funcs.FUN_0201A6E8(ctx);
                                Recomp.PopActiveCall();

                                if (Recomp.IsUnwinding) {
                                    if (!Recomp.TryResumeAt(0x201A9A2u)) {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // A zero result from FUN_0201A6E8 calls FUN_0201AA70 before continuing. In
                    // either case block 6 follows.
                    if (__step <= 5) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201A9A0u, 3, true);
                        Memory.Write32(ctx.R5 + 12, ctx.R0);
                        {
                            uint __a = ctx.R0, __b = 0u, __r = __a - __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0u;
                            ctx.C = __a >= __b;
                            ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                        }
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x201A9ACu, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x201A9A0u, 2, true);

                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AA70u, true);
                                {
                                    ctx.R14 = 0x201A9ADu;
                                    Recomp.PushActiveCall(0x201A9ACu);
                                    Funcs.FUN_0201AA70(ctx);
                                    Recomp.PopActiveCall();

                                    if (Recomp.IsUnwinding) {
                                        if (!Recomp.TryResumeAt(0x201A9ACu)) {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // R6 = sp+16 is the pointer kept for blocks 9 and 11. FUN_0201A824 also gets
                    // sp in R2, and block 7 reads bytes through the R0 it returns.
                    if (__step <= 6) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201A9A0u, 6, true);
                        ctx.R6 = ctx.R13 + 16;
                        ctx.R0 = ctx.R5;
                        {
                            uint __a = ctx.R6, __b = 0u, __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0u;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R1 = __r;
                        }
                        ctx.R2 = ctx.R13;

                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201A824u, true);
                            {
                                ctx.R14 = 0x201A9B9u;
                                Recomp.PushActiveCall(0x201A9B8u);
                                Funcs.FUN_0201A824(ctx);
                                Recomp.PopActiveCall();

                                if (Recomp.IsUnwinding) {
                                    if (!Recomp.TryResumeAt(0x201A9B8u)) {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // R4 takes the returned pointer, and the bytes at R4+1 to R4+4 are assembled
                    // little-endian into a word stored at sp+4. Bytes 0x11, 0x22, 0x33 and 0x44
                    // give 0x44332211. Byte-wise reads work at any alignment of R4+1.
                    if (__step <= 7) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201A9A0u, 4, true) + CPUTiming.FetchCycles(0x201A9C0u, 12, true);
                        ctx.R4 = ctx.R0;
                        ctx.R0 = Memory.Read8(ctx.R4 + 4);
                        ctx.R3 = Memory.Read8(ctx.R4 + 2);
                        ctx.R2 = ctx.R0 << 24;
                        ctx.R0 = Memory.Read8(ctx.R4 + 3);
                        ctx.R3 = ctx.R3 << 8;
                        ctx.R1 = ctx.R0 << 16;
                        ctx.R0 = Memory.Read8(ctx.R4 + 1);
                        ctx.R0 = ctx.R0 | ctx.R3;
                        ctx.R0 = ctx.R0 | ctx.R1;
                        ctx.R0 = ctx.R0 | ctx.R2;
                        Memory.Write32(ctx.R13 + 4, ctx.R0);
                        {
                            // FUN_02019E00 gets R4+5, the address just past those four bytes,
                            // together with a pointer to the local at sp+8.
                            uint __a = ctx.R4, __b = 5u, __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0u;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R0 = __r;
                        }
                        ctx.R1 = ctx.R13 + 8;

                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019E00u, true);
                            {
                                ctx.R14 = 0x201A9D9u;
                                Recomp.PushActiveCall(0x201A9D8u);
                                Funcs.FUN_02019E00(ctx);
                                Recomp.PopActiveCall();

                                if (Recomp.IsUnwinding) {
                                    if (!Recomp.TryResumeAt(0x201A9D8u)) {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // FUN_02019DA0 receives R0 as FUN_02019E00 left it, plus a pointer to the
                    // local at sp+12.
                    if (__step <= 8) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201A9C0u, 3, true);
                        ctx.R1 = ctx.R13 + 12;

                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019DA0u, true);
                            {
                                ctx.R14 = 0x201A9DFu;
                                Recomp.PushActiveCall(0x201A9DEu);
                                Funcs.FUN_02019DA0(ctx);
                                Recomp.PopActiveCall();

                                if (Recomp.IsUnwinding) {
                                    if (!Recomp.TryResumeAt(0x201A9DEu)) {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // FUN_0201A0FC gets the object, the sp+16 pointer and the pointer obtained in
                    // block 7.
                    if (__step <= 9) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201A9C0u, 1, true) + CPUTiming.FetchCycles(0x201A9E0u, 4, true);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = ctx.R6;
                        {
                            uint __a = ctx.R4, __b = 0u, __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0u;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R2 = __r;
                        }

                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201A0FCu, true);
                            {
                                ctx.R14 = 0x201A9E9u;
                                Recomp.PushActiveCall(0x201A9E8u);
                                Funcs.FUN_0201A0FC(ctx);
                                Recomp.PopActiveCall();

                                if (Recomp.IsUnwinding) {
                                    if (!Recomp.TryResumeAt(0x201A9E8u)) {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // FUN_0201A934 in this file is called with the object, the word at sp+12 as
                    // the record offset and the word at sp as the addend. The locals filled by
                    // earlier callees therefore decide where the record goes and what it holds.
                    if (__step <= 10) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201A9E0u, 5, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 12);
                        ctx.R2 = Loads.Word(ctx.R13);
                        {
                            uint __a = ctx.R5, __b = 0u, __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0u;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R0 = __r;
                        }

                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201A934u, true);
                            {
                                ctx.R14 = 0x201A9F3u;
                                Recomp.PushActiveCall(0x201A9F2u);
                                Funcs.FUN_0201A934(ctx);
                                Recomp.PopActiveCall();

                                if (Recomp.IsUnwinding) {
                                    if (!Recomp.TryResumeAt(0x201A9F2u)) {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // FUN_0201ADA0 gets the object, the sp+16 pointer and the sum of the words at
                    // sp+16 and sp+8; for example, 0x100 and 0x20 give 0x120.
                    if (__step <= 11) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201A9E0u, 7, true);
                        ctx.R3 = Loads.Word(ctx.R13 + 16);
                        ctx.R2 = Loads.Word(ctx.R13 + 8);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = ctx.R6;
                        {
                            uint __a = ctx.R3, __b = ctx.R2, __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0u;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R2 = __r;
                        }

                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ADA0u, true);
                            {
                                ctx.R14 = 0x201AA01u;
                                Recomp.PushActiveCall(0x201AA00u);
                                Funcs.FUN_0201ADA0(ctx);
                                Recomp.PopActiveCall();

                                if (Recomp.IsUnwinding) {
                                    if (!Recomp.TryResumeAt(0x201AA00u)) {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // This releases the 40-byte local area, then pops R4 to R6 and the return
                    // target that was pushed as LR.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x201AA00u, 2, true);
                    ctx.R13 = ctx.R13 + 40;

                    {
                        uint __sp = ctx.R13;
                        uint __addr1 = __sp;
                        ctx.R4 = Memory.Read32(__addr1);
                        ctx.R5 = Memory.Read32(__addr1 + 4);
                        ctx.R6 = Memory.Read32(__addr1 + 8);
                        uint __target = Memory.Read32(__addr1 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr1, 4, false);
                        ctx.R13 = __sp + 16;
                        __t = __target;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1u) != 0);
                        // A popped target other than the saved return address is dispatched here.
                        // 0x201A984, 0x201A99A and 0x201A9AC restart the loop at blocks 2, 4 and
                        // 6. A target from 0x201A96E to 0x201AA03 raises a jump error, and
                        // anything else goes through IndirectJump and then TailJump.
                        if ((__t & ~1u) != __savedLR) {
                            switch (__t & ~1u) {
                                case 0x201A984u:
                                    __step = 2;
                                    continue;
                                case 0x201A99Au:
                                    __step = 4;
                                    continue;
                                case 0x201A9ACu:
                                    __step = 6;
                                    continue;
                            }
                            if ((__t & ~1u) - 0x201A96Eu <= 149u) {
                                throw Recomp.JumpError("FUN_0201A96C", 0x201AA02u, __t);
                            }
                            var __retAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, __t);
                            Recomp.TailJump(ctx, __retAddr, __savedLR);
                        }
                    }
                    break;
                }
                // CPSR's Thumb bit is taken from bit 0 of the popped target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__t & 1u) << 5), 255);
            }
            //0201aa04 FUN_0201AA04
            public static void FUN_0201AA04(RecompContext ctx) {
                // FUN_0201AA04 reads the words at +0 and +8 of the object in R0. When both are
                // nonzero, it calls the word at +8 as a function, with the word at +0 in R0 and
                // 0xFFFFFFFF in R1. R3 and LR are pushed on entry and popped on return.
                Recomp.NoteEntry(0x201AA04u);
                var __savedLR = ctx.R14 & ~1u;
                // A pending resume at 0x201AA1A, the return point of the indirect call, skips
                // straight to the epilogue.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x201AA1Au)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x201AA00u, 4, true);
                    Recomp.NoteBlock(ctx, 0x0201AA04u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x0201AA04u);
                    }

                    {
                        uint __sp = ctx.R13;
                        uint __addr1 = __sp - 8;
                        Memory.Write32(__addr1, ctx.R3);
                        Memory.Write32(__addr1 + 4, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr1, 2, true);
                        ctx.R13 = __sp - 8;
                    }
                    // A zero word at +0 branches to the epilogue without making any call.
                    ctx.R1 = Loads.Word(ctx.R0 + 0);
                    {
                        uint __a = ctx.R1, __b = 0u, __r = __a - __b;
                        ctx.N = (int)__r < 0;
                        ctx.Z = __r == 0u;
                        ctx.C = __a >= __b;
                        ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                    }
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x201AA1Au, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x201AA00u, 3, true);
                        // A zero word at +8 also branches to the epilogue, so a call happens only
                        // when both words are nonzero.
                        ctx.R2 = Loads.Word(ctx.R0 + 8);
                        {
                            uint __a = ctx.R2, __b = 0u, __r = __a - __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0u;
                            ctx.C = __a >= __b;
                            ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                        }
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x201AA1Au, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x201AA00u, 4, true);
                            {
                                // This move of R1 into R0 sets only C and V. N and Z come from the
                                // complement of zero that follows, so R1 = 0xFFFFFFFF leaves N set
                                // and Z clear.
                                uint __a = ctx.R1, __b = 0u, __r = __a + __b;
                                ctx.C = __r < __a;
                                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                                ctx.R0 = __r;
                            }
                            ctx.R1 = 0;
                            ctx.R1 = ~ctx.R1;
                            ctx.N = (int)ctx.R1 < 0;
                            ctx.Z = ctx.R1 == 0u;
                            // The callee address is the object's word at +8. LookupFunc resolves
                            // it, and bit 0 of that address decides Thumb timing in JumpCycles. LR
                            // is set to 0x201AA1B so that the callee returns to the epilogue.
                            var __callee = ctx.R2;
                            ctx.R14 = 0x201AA1Bu;
                            Scheduler.Cycles += CPUTiming.JumpCycles(__callee, (__callee & 1u) != 0);

                            {
                                Recomp.LookupFunc(__callee).Invoke(ctx);

                                // If the runtime is unwinding and TryResumeAt rejects 0x201AA1A,
                                // the routine returns immediately without popping its frame.
                                if (Recomp.IsUnwinding) {
                                    if (!Recomp.TryResumeAt(0x201AA1Au)) {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                uint __t;
                while (true) {
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x201AA00u, 1, true);
                    }

                    {
                        // Pop R3 and the saved LR as the return target. A target of 0x201AA1A
                        // repeats the pop through continue, and a target in the fixed window
                        // tested below raises a jump error. Any other target that is not the saved
                        // return goes through IndirectJump and then TailJump.
                        uint __sp = ctx.R13;
                        uint __addr1 = __sp;
                        ctx.R3 = Memory.Read32(__addr1);
                        uint __target = Memory.Read32(__addr1 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr1, 2, false);
                        ctx.R13 = __sp + 8;
                        __t = __target;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1u) != 0);
                        if ((__t & ~1u) != __savedLR) {
                            if ((__t & ~1u) == 0x201AA1Au) {
                                continue;
                            }
                            if ((__t & ~1u) - 33663494u <= 21u) {
                                throw Recomp.JumpError("FUN_0201AA04", 33663514u, __t);
                            }
                            var __retAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, __t);
                            Recomp.TailJump(ctx, __retAddr, __savedLR);
                        }
                    }
                    break;
                }
                // CPSR's Thumb bit is taken from bit 0 of the popped target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__t & 1u) << 5), 255);
            }
        }
    }
}
