/*
 * Four routines run guest code against a shared register context, keeping a cycle count in
 * Scheduler and reading and writing through Memory and Loads. FUN_0202F740 fills fields of the
 * object in R0 from a table reached through the object in R1, calling FUN_0201EAC8 and
 * FUN_0201EA98 along the way. FUN_0202F7F8 and FUN_0202F820 both select a 48-byte entry by a byte
 * at offset 174 and pass it to FUN_0201E504 when a halfword at offset 412 of a table is non-zero;
 * FUN_0202F820 then calls FUN_0202F85C to store a word and a byte into indexed slots of the same
 * object. Each routine pushes registers and the return address on the stack in R13 at entry, pops
 * them at exit, and compares the popped return address with the LR it was entered with. Call sites
 * bracket each call with PushActiveCall/PopActiveCall, and labelled resume points let a pending
 * resume re-enter a routine right after a call.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes a destination object in R0, a source object in R1 and a value in R2 whose low
            /// 16 bits are passed on. R2 to R6 are restored from the stack before return.
            /// </summary>
            public static void FUN_0202F740(RecompContext ctx)
            {
                Recomp.NoteEntry(33748800);
                // The caller's return address with bit 0 cleared; the epilogue compares the popped
                // return target against it to choose between a plain return and a redirected jump.
                uint _expectedLR = ctx.R14 & ~1U;
                // With a resume pending, execution jumps straight to the point after the matching
                // call or to the epilogue, skipping the prologue and its stack pushes.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33748824)) goto _resume_call_0;
                    if (Recomp.TakePendingResume(33748834)) goto _resume_call_1;
                    if (Recomp.TakePendingResume(33748962)) goto _resume_branch_2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33748800, 12, true);
                Recomp.NoteBlock(ctx, 33748800);
                // Pending scheduler events are handled before the body runs once the cycle count
                // reaches NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33748800);
                {
                    // Pushes R2–R6 and LR as a descending 24-byte block, lowest register at the
                    // lowest address; the epilogue reads them back at the same offsets, so the two
                    // layouts must stay in step.
                    uint _reglistSP = ctx.R13;
                    uint _baseAddr = _reglistSP - 24;
                    Memory.Write32(_baseAddr, (uint)ctx.R2);
                    Memory.Write32(_baseAddr + 4, (uint)ctx.R3);
                    Memory.Write32(_baseAddr + 8, (uint)ctx.R4);
                    Memory.Write32(_baseAddr + 12, (uint)ctx.R5);
                    Memory.Write32(_baseAddr + 16, (uint)ctx.R6);
                    Memory.Write32(_baseAddr + 20, (uint)ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_baseAddr, 6, true);
                    ctx.R13 = _reglistSP - 24;
                }
                // R4 keeps the source object and R5 the destination across the calls, since R0 and
                // R1 are reused as call arguments and results.
                ctx.R4 = ctx.R1;
                // Shifting left then right by 16 keeps only the low half of R2, e.g. 0x12345678
                // becomes 0x5678; this is the second argument of FUN_0201EAC8.
                ctx.R1 = ctx.R2 << 16;
                ctx.R2 = Loads.Word(ctx.R4 + 0);
                ctx.R6 = Loads.Word(ctx.R4 + 8);
                // Together with the flag-setting shift right by 16 below, this extracts bits 12 to
                // 27 of the source object's first word, e.g. 0x0ABCDEF0 gives 0xABCD, passed as
                // the third argument.
                ctx.R2 = ctx.R2 << 4;
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R6;
                { uint _rm = 0, _operand = ctx.R0, _result = _operand + _rm; ctx.V = (((_operand ^ _result) & (_rm ^ _result)) >> 31) != 0; ctx.R0 = _result; }
                ctx.R1 = ctx.R1 >> 16;
                { uint _result = ctx.R2 >> 16; ctx.N = (_result >> 31) != 0; ctx.Z = _result == 0; ctx.C = (ctx.R2 & 0x8000) != 0; ctx.R2 = _result; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33680072, true);
                // The return address is the call-site value plus 1; bit 0 set marks a Thumb-state
                // return, which the final CPSR update reads back.
                ctx.R14 = (uint)33748825;
                Recomp.PushActiveCall(33748824);
                FUN_0201EAC8(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding, execution continues here only when TryResumeAt
                // accepts this call site; otherwise the routine returns without running its
                // epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33748824)) return;
                _resume_call_0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33748800, 4, true) + CPUTiming.FetchCycles(33748832, 1, true);
                ctx.R1 = ctx.R0;
                // Reads the byte at offset 2 of the record FUN_0201EAC8 returned and passes it as
                // R1 to FUN_0201EA98, with R6 again as R0.
                ctx.R1 = Memory.Read8(ctx.R1 + 2);
                { uint _rm = 0, _operand = ctx.R6, _result = _operand + _rm; ctx.N = (_result >> 31) != 0; ctx.Z = _result == 0; ctx.C = _result < _operand; ctx.V = (((_operand ^ _result) & (_rm ^ _result)) >> 31) != 0; ctx.R0 = _result; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33680024, true);
                ctx.R14 = (uint)33748835;
                Recomp.PushActiveCall(33748834);
                FUN_0201EA98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33748834)) return;
                _resume_call_1:;
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33748832, 15, true) + CPUTiming.FetchCycles(33748864, 16, true) + CPUTiming.FetchCycles(33748896, 16, true) + CPUTiming.FetchCycles(33748928, 13, true);
                // Uses the word at offset 4 of FUN_0201EA98's result as an index i into the word
                // array whose base is at offset 20 of the source object; R1 becomes the element at
                // base + i*4 + 4, e.g. i = 3 reads base + 16.
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                ctx.R1 = Loads.Word(ctx.R4 + 20);
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                // Rebuilds the word at offset 16 of the destination: the high half is kept, and
                // the low 16 bits come from the halfword at offset 4 of the record pointed to by
                // offset 28 of that element, before the bitfield inserts below.
                ctx.R3 = Loads.Word(ctx.R5 + 16);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33748964);
                ctx.R2 = 0xFFFF0000;
                ctx.R0 = Loads.Word(ctx.R1 + 28);
                ctx.R3 = ctx.R3 & ctx.R2;
                ctx.R2 = Loads.Halfword(ctx.R0 + 4);
                ctx.R3 = ctx.R3 | ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33748968);
                ctx.R2 = 0xFF8FFFFF;
                ctx.R2 = ctx.R2 & ctx.R3;
                ctx.R3 = Loads.Halfword(ctx.R0 + 6);
                // Moves bits 3 to 5 of the halfword at offset 6 into bits 20 to 22, which the mask
                // 0xFF8FFFFF has just cleared; e.g. a halfword of 0x0028 holds 5 there and sets
                // 0x00500000.
                ctx.R4 = ctx.R3 << 26;
                ctx.R4 = ctx.R4 >> 29;
                ctx.R4 = ctx.R4 << 29;
                ctx.R4 = ctx.R4 >> 9;
                ctx.R4 = ctx.R4 | ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33748972);
                ctx.R2 = 0xFC7FFFFF;
                ctx.R2 = ctx.R2 & ctx.R4;
                // Same pattern: bits 6 to 8 go to bits 23 to 25, which 0xFC7FFFFF has cleared.
                ctx.R4 = ctx.R3 << 23;
                ctx.R4 = ctx.R4 >> 29;
                ctx.R4 = ctx.R4 << 29;
                ctx.R4 = ctx.R4 >> 6;
                ctx.R4 = ctx.R4 | ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33748976);
                ctx.R2 = 0xE3FFFFFF;
                ctx.R2 = ctx.R2 & ctx.R4;
                // Bits 0 to 2 go to bits 26 to 28, which 0xE3FFFFFF has cleared.
                ctx.R4 = ctx.R3 << 29;
                ctx.R4 = ctx.R4 >> 29;
                ctx.R4 = ctx.R4 << 29;
                ctx.R4 = ctx.R4 >> 3;
                // Bit 9 alone goes to bit 29, which 0xDFFFFFFF has cleared; the finished word is
                // then stored back at offset 16.
                ctx.R3 = ctx.R3 << 22;
                ctx.R4 = ctx.R4 | ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33748980);
                ctx.R2 = 0xDFFFFFFF;
                ctx.R3 = ctx.R3 >> 31;
                ctx.R3 = ctx.R3 << 31;
                ctx.R2 = ctx.R2 & ctx.R4;
                ctx.R3 = ctx.R3 >> 2;
                ctx.R2 = ctx.R2 | ctx.R3;
                Memory.Write32(ctx.R5 + 16, (uint)ctx.R2);
                // Halfword 44 of the destination becomes 8 shifted left by bits 3 to 5 of the
                // halfword at offset 6, so it ranges from 8 to 1024; e.g. 5 gives 256.
                ctx.R3 = Loads.Halfword(ctx.R0 + 6);
                ctx.R4 = 8;
                ctx.R2 = 8;
                ctx.R3 = ctx.R3 << 26;
                { uint _result = ctx.R3 >> 29; ctx.C = (ctx.R3 & 0x10000000) != 0; ctx.R3 = _result; }
                ctx.R4 = Shifter.LSL(ctx.R4, (byte)(ctx.R3));
                Memory.Write16(ctx.R5 + 44, (ushort)ctx.R4);
                // Halfword 46 gets 8 shifted left by bits 6 to 8 of the same halfword.
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                ctx.R3 = 8;
                ctx.R0 = ctx.R0 << 23;
                { uint _result = ctx.R0 >> 29; ctx.C = (ctx.R0 & 0x10000000) != 0; ctx.R0 = _result; }
                ctx.R3 = Shifter.LSL(ctx.R3, (byte)(ctx.R0));
                // R2 still holds 8 from above, so the words at offsets 48 and 52 both get 8 << 9 =
                // 4096.
                ctx.R0 = ctx.R2 << 9;
                Memory.Write16(ctx.R5 + 46, (ushort)ctx.R3);
                Memory.Write32(ctx.R5 + 48, (uint)ctx.R0);
                Memory.Write32(ctx.R5 + 52, (uint)ctx.R0);
                // The word at offset 32 of the element is used as a pointer; when it is zero,
                // offset 20 of the destination is left unchanged.
                ctx.R0 = Loads.Word(ctx.R1 + 32);
                { uint _rm = 0, _operand = ctx.R0, _result = _operand - _rm; ctx.N = (_result >> 31) != 0; ctx.Z = _result == 0; ctx.C = _operand >= _rm; ctx.V = (((_operand ^ _rm) & (_operand ^ _result)) >> 31) != 0; }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33748962, true);
                    goto _nb_1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33748928, 3, true) + CPUTiming.FetchCycles(33748960, 1, true);
                ctx.R0 = Loads.Halfword(ctx.R0 + 4);
                // Shifting left then right by 19 keeps the low 13 bits of the halfword at offset
                // 4, e.g. 0xFFFF becomes 0x1FFF, which is stored at offset 20.
                ctx.R0 = ctx.R0 << 19;
                { uint _result = ctx.R0 >> 19; ctx.N = (_result >> 31) != 0; ctx.Z = _result == 0; ctx.C = (ctx.R0 & 0x40000) != 0; ctx.R0 = _result; }
                Memory.Write32(ctx.R5 + 20, (uint)ctx.R0);
            // Both the normal path and a resumed branch land on the epilogue.
            _resume_branch_2:;
            _nb_1:
                uint _branchAddr;
                // The loop lets a popped return target that points back at the epilogue run the
                // pop again instead of leaving.
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33748960, 1, true);
                    {
                        // Restores R2–R6 from the 24-byte block, takes the saved LR as the return
                        // target, then releases the block.
                        uint _reglistSP = ctx.R13;
                        uint _baseAddr = _reglistSP;
                        ctx.R2 = Memory.Read32(_baseAddr);
                        ctx.R3 = Memory.Read32(_baseAddr + 4);
                        ctx.R4 = Memory.Read32(_baseAddr + 8);
                        ctx.R5 = Memory.Read32(_baseAddr + 12);
                        ctx.R6 = Memory.Read32(_baseAddr + 16);
                        _branchAddr = Memory.Read32(_baseAddr + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_baseAddr, 6, false);
                        ctx.R13 = _reglistSP + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_branchAddr, (_branchAddr & 1) != 0);
                        uint _taddr = _branchAddr & ~1U;
                        // A target equal to the entry LR is an ordinary return; any other target
                        // is redirected.
                        if (_taddr != _expectedLR)
                        {
                            if (_taddr == 33748962) continue;
                            // Unsigned subtraction wraps addresses below the start to large
                            // values, so a single compare rejects any target in this routine's
                            // span, 33748802 up to 33748983, that is not the epilogue.
                            if (_taddr - 33748802U < 182U) { throw Recomp.JumpError("FUN_0202F740", 33748962, _branchAddr); }
                            // Otherwise control moves to the popped address with IndirectJump, and
                            // TailJump is given the current LR and the entry LR.
                            uint _lrAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, _branchAddr);
                            Recomp.TailJump(ctx, _lrAddr, _expectedLR);
                        }
                    }
                    break;
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the return address and keeps the other
                // bits.
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((_branchAddr & 1U) << 5), 0xFF);
            }
            
            /// <summary>
            /// Takes an object in R0; when the halfword at offset 412 of the table reached through
            /// offset 44 of the record at offset 4 is non-zero, passes one entry of that table to
            /// FUN_0201E504 with R1 set to 0. R3 is saved and restored around the body.
            /// </summary>
            public static void FUN_0202F7F8(RecompContext ctx)
            {
                Recomp.NoteEntry(33748984);
                uint _expectedLR = ctx.R14 & ~1U;
                // Only one resume point exists, just after the call, so a pending resume skips
                // both the prologue and the lookup.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(33749020)) goto _resume_call_0;
                Scheduler.Cycles += CPUTiming.FetchCycles(33748960, 4, true) + CPUTiming.FetchCycles(33748992, 4, true);
                Recomp.NoteBlock(ctx, 33748984);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33748984);
                {
                    // Pushes R3 and LR as an 8-byte block that the epilogue pops back.
                    uint _reglistSP = ctx.R13;
                    uint _baseAddr = _reglistSP - 8;
                    Memory.Write32(_baseAddr, (uint)ctx.R3);
                    Memory.Write32(_baseAddr + 4, (uint)ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_baseAddr, 2, true);
                    ctx.R13 = _reglistSP - 8;
                }
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                ctx.R3 = Loads.Word(ctx.R1 + 44);
                // 103 << 2 gives offset 412; subtracting 8 below gives 404, the word read as the
                // base of the entry array.
                ctx.R1 = 103;
                ctx.R1 = ctx.R1 << 2;
                ctx.R2 = Loads.Halfword(ctx.R3 + ctx.R1);
                { uint _rm = 0, _operand = ctx.R2, _result = _operand - _rm; ctx.N = (_result >> 31) != 0; ctx.Z = _result == 0; ctx.C = _operand >= _rm; ctx.V = (((_operand ^ _rm) & (_operand ^ _result)) >> 31) != 0; }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33749020, true);
                    goto _nb_0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33748992, 10, true);
                ctx.R1 = ctx.R1 - 8;
                ctx.R0 = ctx.R0 + 174;
                ctx.R2 = Loads.Word(ctx.R3 + ctx.R1);
                // Entries are 48 bytes wide and indexed by the byte at offset 174 of the object,
                // e.g. index 3 yields base + 144.
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = 48;
                ctx.R0 = ctx.R1 * ctx.R0;
                { uint _rm = ctx.R0, _operand = ctx.R2, _result = _operand + _rm; ctx.C = _result < _operand; ctx.V = (((_operand ^ _result) & (_rm ^ _result)) >> 31) != 0; ctx.R0 = _result; }
                { uint _result = 0; ctx.N = (_result >> 31) != 0; ctx.Z = _result == 0; ctx.R1 = _result; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33678596, true);
                ctx.R14 = (uint)33749021;
                Recomp.PushActiveCall(33749020);
                FUN_0201E504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33749020)) return;
            _resume_call_0:;
            _nb_0:
                uint _branchAddr;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33748992, 1, true);
                    {
                        uint _reglistSP = ctx.R13;
                        uint _baseAddr = _reglistSP;
                        ctx.R3 = Memory.Read32(_baseAddr);
                        _branchAddr = Memory.Read32(_baseAddr + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_baseAddr, 2, false);
                        ctx.R13 = _reglistSP + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_branchAddr, (_branchAddr & 1) != 0);
                        uint _taddr = _branchAddr & ~1U;
                        if (_taddr != _expectedLR)
                        {
                            // Same return check as FUN_0202F740, with the rejected span here
                            // running from 33748986 up to 33749021.
                            if (_taddr == 33749020) continue;
                            if (_taddr - 33748986U < 36U) { throw Recomp.JumpError("FUN_0202F7F8", 33749020, _branchAddr); }
                            uint _lrAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, _branchAddr);
                            Recomp.TailJump(ctx, _lrAddr, _expectedLR);
                        }
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((_branchAddr & 1U) << 5), 0xFF);
            }
            
            /// <summary>
            /// Does the same guarded entry lookup and call to FUN_0201E504 as FUN_0202F7F8 but
            /// keeps the object in R4, then calls FUN_0202F85C on that object on both paths.
            /// </summary>
            public static void FUN_0202F820(RecompContext ctx)
            {
                Recomp.NoteEntry(33749024);
                uint _expectedLR = ctx.R14 & ~1U;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33749064)) goto _resume_call_0;
                    if (Recomp.TakePendingResume(33749076)) goto _resume_call_1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33749024, 9, true);
                Recomp.NoteBlock(ctx, 33749024);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33749024);
                {
                    uint _reglistSP = ctx.R13;
                    uint _baseAddr = _reglistSP - 8;
                    Memory.Write32(_baseAddr, (uint)ctx.R4);
                    Memory.Write32(_baseAddr + 4, (uint)ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_baseAddr, 2, true);
                    ctx.R13 = _reglistSP - 8;
                }
                ctx.R4 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                ctx.R2 = Loads.Word(ctx.R0 + 44);
                ctx.R0 = 103;
                ctx.R0 = ctx.R0 << 2;
                ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R0);
                // Only Z is set here, the sole flag the branch reads.
                ctx.Z = ctx.R1 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33749064, true);
                    goto _nb_0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33749024, 7, true) + CPUTiming.FetchCycles(33749056, 4, true);
                ctx.R0 = ctx.R0 - 8;
                ctx.R2 = Loads.Word(ctx.R2 + ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 174;
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = 48;
                ctx.R0 = ctx.R1 * ctx.R0;
                { uint _rm = ctx.R0, _operand = ctx.R2, _result = _operand + _rm; ctx.C = _result < _operand; ctx.V = (((_operand ^ _result) & (_rm ^ _result)) >> 31) != 0; ctx.R0 = _result; }
                { uint _result = 0; ctx.N = (_result >> 31) != 0; ctx.Z = _result == 0; ctx.R1 = _result; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33678596, true);
                ctx.R14 = (uint)33749065;
                Recomp.PushActiveCall(33749064);
                FUN_0201E504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33749064)) return;
            _resume_call_0:;
            _nb_0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33749056, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33749080);
                // Arguments for FUN_0202F85C: the object in R0, the constant 33749101 in R1, slot
                // index 6 in R2 and byte 1 in R3, so its stores land at offsets 36 and 146 of the
                // object.
                ctx.R1 = 33749101;
                { uint _rm = 0, _operand = ctx.R4, _result = _operand + _rm; ctx.C = _result < _operand; ctx.V = (((_operand ^ _result) & (_rm ^ _result)) >> 31) != 0; ctx.R0 = _result; }
                ctx.R2 = 6;
                { uint _result = 1; ctx.N = (_result >> 31) != 0; ctx.Z = _result == 0; ctx.R3 = _result; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33749084, true);
                ctx.R14 = (uint)33749077;
                Recomp.PushActiveCall(33749076);
                FUN_0202F85C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33749076)) return;
            _resume_call_1:;
                uint _branchAddr;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33749056, 1, true);
                    {
                        uint _reglistSP = ctx.R13;
                        uint _baseAddr = _reglistSP;
                        ctx.R4 = Memory.Read32(_baseAddr);
                        _branchAddr = Memory.Read32(_baseAddr + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_baseAddr, 2, false);
                        ctx.R13 = _reglistSP + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_branchAddr, (_branchAddr & 1) != 0);
                        uint _taddr = _branchAddr & ~1U;
                        if (_taddr != _expectedLR)
                        {
                            // A popped target equal to the first call's resume point re-runs the
                            // code from there, including the call to FUN_0202F85C, instead of
                            // leaving.
                            if (_taddr == 33749064) goto _resume_call_0;
                            // The rejected span here runs from 33749026 up to 33749083.
                            if (_taddr - 33749026U < 58U) { throw Recomp.JumpError("FUN_0202F820", 33749076, _branchAddr); }
                            uint _lrAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, _branchAddr);
                            Recomp.TailJump(ctx, _lrAddr, _expectedLR);
                        }
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((_branchAddr & 1U) << 5), 0xFF);
            }
            
            /// <summary>
            /// Stores R1 into word slot R2 of an array at offset 12 of the object in R0 and the low
            /// byte of R3 into byte slot R2 of an array at offset 140, e.g. R2 = 6 writes offsets
            /// 36 and 146.
            /// </summary>
            public static void FUN_0202F85C(RecompContext ctx)
            {
                Recomp.NoteEntry(33749084);
                uint _expectedLR = ctx.R14 & ~1U;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33749056, 2, true) + CPUTiming.FetchCycles(33749088, 6, true);
                Recomp.NoteBlock(ctx, 33749084);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33749084);
                {
                    uint _reglistSP = ctx.R13;
                    uint _baseAddr = _reglistSP - 8;
                    Memory.Write32(_baseAddr, (uint)ctx.R4);
                    Memory.Write32(_baseAddr + 4, (uint)ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_baseAddr, 2, true);
                    ctx.R13 = _reglistSP - 8;
                }
                // Word slots are 4 bytes apart, so R4 = R0 + R2*4 addresses the word, while byte
                // slots use R0 + R2 directly.
                ctx.R4 = ctx.R2 << 2;
                ctx.R4 = ctx.R0 + ctx.R4;
                ctx.R0 = ctx.R0 + ctx.R2;
                Memory.Write32(ctx.R4 + 12, (uint)ctx.R1);
                { uint _rm = 140, _operand = ctx.R0, _result = _operand + _rm; ctx.N = (_result >> 31) != 0; ctx.Z = _result == 0; ctx.C = _result < _operand; ctx.V = (((_operand ^ _result) & (_rm ^ _result)) >> 31) != 0; ctx.R0 = _result; }
                Memory.Write8(ctx.R0, (byte)ctx.R3);
                {
                    // Only R4 and LR were pushed, so the pop reads 8 bytes; there is no loop here,
                    // so any target from 33749086 up to 33749099 is rejected outright.
                    uint _reglistSP = ctx.R13;
                    uint _baseAddr = _reglistSP;
                    ctx.R4 = Memory.Read32(_baseAddr);
                    uint _branchAddr = Memory.Read32(_baseAddr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_baseAddr, 2, false);
                    ctx.R13 = _reglistSP + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_branchAddr, (_branchAddr & 1) != 0);
                    uint _taddr = _branchAddr & ~1U;
                    if (_taddr != _expectedLR)
                    {
                        if (_taddr - 33749086U < 14U) { throw Recomp.JumpError("FUN_0202F85C", 33749098, _branchAddr); }
                        uint _lrAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, _branchAddr);
                        Recomp.TailJump(ctx, _lrAddr, _expectedLR);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1U) << 5), 0xFF);
            }
        }
    }
}
