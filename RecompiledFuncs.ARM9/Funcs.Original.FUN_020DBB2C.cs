/*
 * Runs one ARM9 routine against the emulated CPU state in ctx and adds to the scheduler's cycle
 * count as it goes. It reads a base pointer from the word four bytes past the global at 36170068.
 * The halfword at that global is a bitmask: the routine takes its lowest set bit and clears it. A
 * zero R0 sets up a block of fields in the base structure. A nonzero R0 first passes a check in
 * FUN_020DB2B8 and is then read as a record whose first halfword picks the work: 38 updates state
 * from the record, and 11 scans a list of entries at base+20960, offering each entry that passes
 * four checks to a function pointer stored at base+20728. Each call is bracketed by PushActiveCall
 * and PopActiveCall and checks IsUnwinding, and every label can be re-entered through the
 * pending-resume list at the top.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in R0 and its return address in R14. It saves R4 to R7 and R14 on the
        /// emulated stack and reserves 20 more bytes of locals, so the saved registers start at
        /// SP+20. R4 holds the base pointer and R5 the argument, an offset or a list cursor. Both
        /// are used after each call without being reloaded.
        /// </summary>
        public static void FUN_020DBB2C(RecompContext ctx)
        {
            Recomp.NoteEntry(34454316);
            // The caller's return address with bit 0 cleared. Each epilogue compares the popped
            // return address against it to tell a plain return from one whose stack slot held
            // another address. Example: a caller that set R14 to 34454337 gives 34454336 here.
            uint _u = ctx.R14 &4294967294;
            // On re-entry after an unwind, the recorded resume address picks the label to continue
            // from, and the first address that TakePendingResume accepts wins. The list has one
            // entry for each of the 33 labels. Jumping there skips the prologue below, so the code
            // that follows works on the frame already at SP.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34454336)) { goto L0; }
                if (Recomp.TakePendingResume(34454340)) { goto L1; }
                if (Recomp.TakePendingResume(34454376)) { goto L2; }
                if (Recomp.TakePendingResume(34454420)) { goto L3; }
                if (Recomp.TakePendingResume(34454446)) { goto L4; }
                if (Recomp.TakePendingResume(34454454)) { goto L5; }
                if (Recomp.TakePendingResume(34454464)) { goto L6; }
                if (Recomp.TakePendingResume(34454468)) { goto L7; }
                if (Recomp.TakePendingResume(34454492)) { goto L8; }
                if (Recomp.TakePendingResume(34454498)) { goto L9; }
                if (Recomp.TakePendingResume(34454504)) { goto L10; }
                if (Recomp.TakePendingResume(34454514)) { goto L11; }
                if (Recomp.TakePendingResume(34454518)) { goto L12; }
                if (Recomp.TakePendingResume(34454522)) { goto L13; }
                if (Recomp.TakePendingResume(34454524)) { goto L14; }
                if (Recomp.TakePendingResume(34454560)) { goto L15; }
                if (Recomp.TakePendingResume(34454586)) { goto L16; }
                if (Recomp.TakePendingResume(34454604)) { goto L17; }
                if (Recomp.TakePendingResume(34454620)) { goto L18; }
                if (Recomp.TakePendingResume(34454640)) { goto L19; }
                if (Recomp.TakePendingResume(34454660)) { goto L20; }
                if (Recomp.TakePendingResume(34454662)) { goto L21; }
                if (Recomp.TakePendingResume(34454678)) { goto L22; }
                if (Recomp.TakePendingResume(34454680)) { goto L23; }
                if (Recomp.TakePendingResume(34454696)) { goto L24; }
                if (Recomp.TakePendingResume(34454706)) { goto L25; }
                if (Recomp.TakePendingResume(34454744)) { goto L26; }
                if (Recomp.TakePendingResume(34454754)) { goto L27; }
                if (Recomp.TakePendingResume(34454758)) { goto L28; }
                if (Recomp.TakePendingResume(34454768)) { goto L29; }
                if (Recomp.TakePendingResume(34454772)) { goto L30; }
                if (Recomp.TakePendingResume(34454784)) { goto L31; }
                if (Recomp.TakePendingResume(34454794)) { goto L32; }
            }
            // Charges the fetch of the first instructions and lets the scheduler run any due
            // events before registers or memory are touched. L15 repeats this for each loop pass.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454304, 6, true);
            Recomp.NoteBlock(ctx, 34454316);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34454316); }
            // Pushes R4, R5, R6, R7 and R14 as five consecutive words below SP, lowest register at
            // the lowest address. Each epilogue reads them back in this same order.
            uint _v1 = ctx.R13;
            uint _v2 = _v1 - 20;
            NTRModern.ARM9.Memory.Write32(_v2, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_v2 + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_v2 + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_v2 + 12, ctx.R7);
            NTRModern.ARM9.Memory.Write32(_v2 + 16, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v2, 5, true);
            // SP is first lowered past the saved registers and then by another 20 bytes for
            // locals. Each epilogue undoes the two steps in reverse order.
            ctx.R13 = _v1 - 20;
            ctx.R13 -= 20;
            // R5 takes the argument, and Z records whether it is zero, before R0 is reused to hold
            // the global's address.
            uint _v3 = ctx.R0;
            ctx.Z = _v3 == 0;
            ctx.R5 = _v3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454800);
            ctx.R0 = 36170068;
            // R4 becomes the base pointer stored four bytes past the global. The halfword at the
            // global itself is the bitmask used at L2 and L25.
            ctx.R4 = Loads.Word(ctx.R0 + 4);
            // A zero argument skips the FUN_020DB2B8 check and goes to L1, where R5 == 0 selects
            // the set-up path.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454340, true);
                goto L1;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454304, 4, true);
            // FUN_020DB2B8 receives the base pointer in R0 and the argument in R1. The flag
            // results of this add are not tested before the call.
            ctx.R0 = ctx.R4;
            uint _v4 = ctx.R5;
            uint _v5 = 0;
            uint _v6 = _v4 + _v5;
            ctx.N = (int)_v6 < 0;
            ctx.Z = _v6 == 0;
            ctx.C = _v6 < _v4;
            ctx.V = (int)((_v4 ^ _v6) & (_v5 ^ _v6)) < 0;
            ctx.R1 = _v6;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34452152, true);
            // R14 is set to the address after the call with bit 0 set. The callee's entry code
            // therefore records 34454336 as its return point, the same value this call site gives
            // to PushActiveCall and TryResumeAt.
            ctx.R14 = 34454337;
            Recomp.PushActiveCall(34454336);
            Funcs.FUN_020DB2B8(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind, this frame either returns at once, leaving the
            // emulated stack as it is, or, when TryResumeAt accepts the address, carries on at the
            // next label as though the call had returned.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454336)) { return; }
            }
        L0:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454336, 2, true);
            uint _v7 = ctx.R0;
            uint _v8 = 0;
            uint _v9 = _v7 - _v8;
            ctx.N = (int)_v9 < 0;
            ctx.Z = _v9 == 0;
            ctx.C = _v7 >= _v8;
            ctx.V = (int)((_v7 ^ _v8) & (_v7 ^ _v9)) < 0;
            // A zero result from FUN_020DB2B8 ends the routine through L13 and L32 with R0 still
            // zero, and nothing else is written.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454522, true);
                goto L13;
            }
        L1:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454336, 3, true);
            // R7 starts at zero. On the L14 path it also seeds the loop index. Later it holds the
            // function pointer's result, which decides between the L28 and L25 exits.
            ctx.R7 = 0;
            uint _v10 = ctx.R5;
            ctx.Z = _v10 == 0;
            // A nonzero argument is a record pointer handled from L7. Only a zero argument falls
            // into the set-up below.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454468, true);
                goto L7;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454336, 11, true) + CPUTiming.FetchCycles(34454368, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454804);
            // Set-up writes 1 to base+20720 and 0 to base+20744. It then stores the address
            // base+20960 into base+21984 and writes the halfword 1024 (1 shifted left by 10) to
            // base+21988.
            ctx.R1 = 20720;
            ctx.R6 = 1;
            ctx.R0 = ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R1, ctx.R6);
            // 20720+24 gives 20744: L8 and L25 write this offset, and L24 reads it as the entry
            // count. 20720+240 gives 20960, the start of the entry area scanned from L14.
            ctx.R0 = ctx.R0 + 24;
            ctx.R1 = ctx.R1 + 240;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R0, ctx.R7);
            ctx.R0 = ctx.R4 + ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454808);
            // R5 now holds the offset 21984, not a pointer. The stores that follow reach fields at
            // base+21984 plus 4, 6, 8, 10, 16, 18 and 20.
            ctx.R5 = 21984;
            ctx.R1 = ctx.R6 << 10;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R5, ctx.R0);
            uint _v11 = ctx.R5;
            uint _v12 = 4;
            uint _v13 = _v11 + _v12;
            ctx.N = (int)_v13 < 0;
            ctx.Z = _v13 == 0;
            ctx.C = _v13 < _v11;
            ctx.V = (int)((_v11 ^ _v13) & (_v12 ^ _v13)) < 0;
            ctx.R0 = _v13;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
            // FUN_0200B20C gets R0 = 21988 (the bare offset, not base+21988) and R1 = 1024. Its R0
            // result becomes the new global bitmask at L2.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33600012, true);
            ctx.R14 = 34454377;
            Recomp.PushActiveCall(34454376);
            Funcs.FUN_0200B20C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454376)) { return; }
            }
        L2:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454368, 12, true) + CPUTiming.FetchCycles(34454400, 10, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454800);
            ctx.R1 = 36170068;
            // The call's result replaces the global bitmask. Reading it back through
            // Loads.Halfword gives the low 16 bits of that result.
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R3 = Loads.Halfword(ctx.R1);
            // R3 & -R3 isolates the lowest set bit. For a mask of 6 (binary 110), -6 & 6 gives 2.
            // A mask of 0 gives 0, and that 0 is what gets stored.
            ctx.R0 = 0 - ctx.R3;
            ctx.R2 = ctx.R3;
            ctx.R2 = ctx.R2 & ctx.R0;
            ctx.R0 = ctx.R5 + 6;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R2);
            ctx.R0 = ctx.R3;
            // XOR with the isolated bit clears just that bit. With a mask of 6, bit value 2 is
            // kept at base+21990 and the global becomes 4.
            ctx.R0 = ctx.R0 ^ ctx.R2;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = 110;
            ctx.R0 = ctx.R0 + 8;
            // Writes 110 to base+21992. The address base+21994 and the values 255 and 6 then go to
            // FUN_01FF98E8 in R0 to R2.
            NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 10;
            uint _v14 = ctx.R4;
            uint _v15 = ctx.R0;
            uint _v16 = _v14 + _v15;
            ctx.C = _v16 < _v14;
            ctx.V = (int)((_v14 ^ _v16) & (_v15 ^ _v16)) < 0;
            ctx.R0 = _v16;
            ctx.R1 = 255;
            uint _v17 = 6;
            ctx.N = (int)_v17 < 0;
            ctx.Z = _v17 == 0;
            ctx.R2 = _v17;
            // These two calls to FUN_01FF98E8 charge a flat 2 cycles for the branch instead of
            // using JumpCycles.
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 34454421;
            Recomp.PushActiveCall(34454420);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454420)) { return; }
            }
        L3:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454400, 6, true) + CPUTiming.FetchCycles(34454432, 7, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 16;
            // Writes R6 (1) to base+22000 and R7 (0) to base+22002. It then calls FUN_01FF98E8
            // with base+22004, 255 and 32, the same shape as the call above with a count of 32
            // instead of 6.
            NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 18;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R7);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 20;
            uint _v18 = ctx.R4;
            uint _v19 = ctx.R0;
            uint _v20 = _v18 + _v19;
            ctx.C = _v20 < _v18;
            ctx.V = (int)((_v18 ^ _v20) & (_v19 ^ _v20)) < 0;
            ctx.R0 = _v20;
            ctx.R1 = 255;
            uint _v21 = 32;
            ctx.N = (int)_v21 < 0;
            ctx.Z = _v21 == 0;
            ctx.R2 = _v21;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 34454447;
            Recomp.PushActiveCall(34454446);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454446)) { return; }
            }
        L4:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454432, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454812);
            // R0 is set to 34454317, the value NoteEntry received plus one, so bit 0 is set. L9
            // and L25 pass the same value to their calls.
            ctx.R0 = 34454317;
            uint _v22 = ctx.R4;
            uint _v23 = ctx.R5;
            uint _v24 = _v22 + _v23;
            ctx.N = (int)_v24 < 0;
            ctx.Z = _v24 == 0;
            ctx.C = _v24 < _v22;
            ctx.V = (int)((_v22 ^ _v24) & (_v23 ^ _v24)) < 0;
            // R1 = base+21984, the field that now holds the pointer to base+20960.
            ctx.R1 = _v24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33601008, true);
            ctx.R14 = 34454455;
            Recomp.PushActiveCall(34454454);
            Funcs.FUN_0200B5F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454454)) { return; }
            }
        L5:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454432, 5, true);
            // FUN_0200B5F0's result moves to R2, and FUN_020DB294 is called with the base, 38 and
            // that result. L26 repeats this same pair, and L10 uses 11 with FUN_0200B6C4's result.
            ctx.R2 = ctx.R0;
            uint _v25 = ctx.R4;
            uint _v26 = 0;
            uint _v27 = _v25 + _v26;
            ctx.C = _v27 < _v25;
            ctx.V = (int)((_v25 ^ _v27) & (_v26 ^ _v27)) < 0;
            ctx.R0 = _v27;
            uint _v28 = 38;
            ctx.N = (int)_v28 < 0;
            ctx.Z = _v28 == 0;
            ctx.R1 = _v28;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34452116, true);
            ctx.R14 = 34454465;
            Recomp.PushActiveCall(34454464);
            Funcs.FUN_020DB294(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454464)) { return; }
            }
        L6:;
            // Epilogue: drops the 20 bytes of locals, reloads R4 to R7 and the return address from
            // the five saved words, then raises SP by 20 more. This restores the SP the caller
            // had.
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34454464, 2, true);
            ctx.R13 = ctx.R13 + 20;
            uint _v29 = ctx.R13;
            uint _v30 = _v29;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_v30);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_v30 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_v30 + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_v30 + 12);
            uint _v31 = NTRModern.ARM9.Memory.Read32(_v30 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v30, 5, false);
            ctx.R13 = _v29 + 20;
            // The branch cost uses bit 0 of the popped address to choose the Thumb case.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_v31, (_v31 & 1) != 0);
            // A popped address equal to the one seen at entry is the normal return. Any other
            // address is matched against the labels this routine branches to, and a match
            // continues inside this method with the registers just reloaded.
            if ((_v31 &4294967294) != _u)
            {
                uint _v32 = _v31 &4294967294;
                switch (_v32)
                {
                    case 34454340: goto L1;
                    case 34454468: goto L7;
                    case 34454498: goto L9;
                    case 34454518: goto L12;
                    case 34454522: goto L13;
                    case 34454524: goto L14;
                    case 34454560: goto L15;
                    case 34454586: goto L16;
                    case 34454604: goto L17;
                    case 34454620: goto L18;
                    case 34454640: goto L19;
                    case 34454660: goto L20;
                    case 34454662: goto L21;
                    case 34454680: goto L23;
                    case 34454696: goto L24;
                    case 34454706: goto L25;
                    case 34454758: goto L28;
                    case 34454772: goto L30;
                    case 34454784: goto L31;
                    case 34454794: goto L32;
                    default:
                        // The unsigned subtraction makes one compare cover 34454318 through
                        // 34454835. An address below that range wraps to a large value and fails
                        // the test. An address inside the range with no case has no label here, so
                        // JumpError reports it together with this exit's own site value.
                        if ((_v31 &4294967294) - 34454318 < 518)
                        {
                            throw Recomp.JumpError("FUN_020DBB2C", 34454466, _v31);
                        }
                        // An address outside the range goes to IndirectJump. TailJump then gets
                        // the R14 value read just before and the entry return address.
                        uint _v33 = ctx.R14;
                        Recomp.IndirectJump(ctx, _v31);
                        Recomp.TailJump(ctx, _v33, _u);
                        break;
                }
            }
            // 4294967263 clears CPSR bit 5, the Thumb state bit, which is then set again from bit 0
            // of the return address. An odd return address therefore leaves the caller running in
            // Thumb state.
            ctx.WriteCPSR((ctx.CPSR&4294967263) | ((_v31 & 1) << 5), 255);
            return;
        L7:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454464, 3, true);
            // The record's first halfword picks the case. For 38 the code continues below; any
            // other value goes to L12, where it is tested for 11 with R0 still holding it.
            ctx.R0 = Loads.Halfword(ctx.R5);
            uint _v34 = ctx.R0 - 38;
            ctx.Z = _v34 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454518, true);
                goto L12;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454464, 3, true);
            // With 38, a halfword of 5 at record+8 also calls FUN_02003B80 and copies a field. Any
            // other value skips to L9.
            ctx.R0 = Loads.Halfword(ctx.R5 + 8);
            uint _v35 = ctx.R0;
            uint _v36 = 5;
            uint _v37 = _v35 - _v36;
            ctx.N = (int)_v37 < 0;
            ctx.Z = _v37 == 0;
            ctx.C = _v35 >= _v36;
            ctx.V = (int)((_v35 ^ _v36) & (_v35 ^ _v37)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454498, true);
                goto L9;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454464, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454816);
            // Calls FUN_02003B80 with base+20960 and 1024. The false passed to JumpCycles charges
            // this branch as going to ARM state, unlike the other direct calls here.
            ctx.R6 = 20960;
            ctx.R1 = 1;
            uint _v38 = ctx.R4;
            uint _v39 = ctx.R6;
            uint _v40 = _v38 + _v39;
            ctx.V = (int)((_v38 ^ _v40) & (_v39 ^ _v40)) < 0;
            ctx.R0 = _v40;
            uint _v41 = ctx.R1 << 10;
            ctx.N = (int)_v41 < 0;
            ctx.Z = _v41 == 0;
            // The carry out of a left shift by 10 is bit 22 of the input (4194304 is 1 shifted
            // left by 22). For R1 = 1 it is clear.
            ctx.C = (ctx.R1 & 4194304) != 0;
            ctx.R1 = _v41;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33569664, false);
            ctx.R14 = 34454493;
            Recomp.PushActiveCall(34454492);
            Funcs.FUN_02003B80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454492)) { return; }
            }
        L8:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454464, 2, true) + CPUTiming.FetchCycles(34454496, 1, true);
            // 20960-216 gives 20744, so the halfword at record+14 becomes the word at base+20744.
            // That word is the count the L24 loop compares its index against.
            ctx.R0 = Loads.Halfword(ctx.R5 + 14);
            uint _v42 = ctx.R6;
            uint _v43 = 216;
            uint _v44 = _v42 - _v43;
            ctx.N = (int)_v44 < 0;
            ctx.Z = _v44 == 0;
            ctx.C = _v42 >= _v43;
            ctx.V = (int)((_v42 ^ _v43) & (_v42 ^ _v44)) < 0;
            ctx.R6 = _v44;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R6, ctx.R0);
        L9:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454496, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454812);
            // Both 38 paths come here. FUN_0200B6C4 gets the same 34454317 value, and FUN_020DB294
            // then receives the base, 11 and FUN_0200B6C4's result, before the epilogue after L11
            // returns.
            ctx.R0 = 34454317;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33601220, true);
            ctx.R14 = 34454505;
            Recomp.PushActiveCall(34454504);
            Funcs.FUN_0200B6C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454504)) { return; }
            }
        L10:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454496, 5, true);
            ctx.R2 = ctx.R0;
            uint _v45 = ctx.R4;
            uint _v46 = 0;
            uint _v47 = _v45 + _v46;
            ctx.C = _v47 < _v45;
            ctx.V = (int)((_v45 ^ _v47) & (_v46 ^ _v47)) < 0;
            ctx.R0 = _v47;
            uint _v48 = 11;
            ctx.N = (int)_v48 < 0;
            ctx.Z = _v48 == 0;
            ctx.R1 = _v48;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34452116, true);
            ctx.R14 = 34454515;
            Recomp.PushActiveCall(34454514);
            Funcs.FUN_020DB294(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454514)) { return; }
            }
        // Same epilogue and return-address dispatch as after L6, reporting its own site to
        // JumpError.
        L11:;
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34454496, 2, true);
            ctx.R13 = ctx.R13 + 20;
            uint _v49 = ctx.R13;
            uint _v50 = _v49;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_v50);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_v50 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_v50 + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_v50 + 12);
            uint _v51 = NTRModern.ARM9.Memory.Read32(_v50 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v50, 5, false);
            ctx.R13 = _v49 + 20;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_v51, (_v51 & 1) != 0);
            if ((_v51 &4294967294) != _u)
            {
                uint _v52 = _v51 &4294967294;
                switch (_v52)
                {
                    case 34454340: goto L1;
                    case 34454468: goto L7;
                    case 34454498: goto L9;
                    case 34454518: goto L12;
                    case 34454522: goto L13;
                    case 34454524: goto L14;
                    case 34454560: goto L15;
                    case 34454586: goto L16;
                    case 34454604: goto L17;
                    case 34454620: goto L18;
                    case 34454640: goto L19;
                    case 34454660: goto L20;
                    case 34454662: goto L21;
                    case 34454680: goto L23;
                    case 34454696: goto L24;
                    case 34454706: goto L25;
                    case 34454758: goto L28;
                    case 34454772: goto L30;
                    case 34454784: goto L31;
                    case 34454794: goto L32;
                    default:
                        if ((_v51 &4294967294) - 34454318 < 518)
                        {
                            throw Recomp.JumpError("FUN_020DBB2C", 34454516, _v51);
                        }
                        uint _v53 = ctx.R14;
                        Recomp.IndirectJump(ctx, _v51);
                        Recomp.TailJump(ctx, _v53, _u);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR&4294967263) | ((_v51 & 1) << 5), 255);
            return;
        L12:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454496, 2, true);
            // R0 still holds the record's first halfword. A value of 11 goes to L14; any other
            // value returns through L13 and L32 without further calls or writes.
            uint _v54 = ctx.R0;
            uint _v55 = 11;
            uint _v56 = _v54 - _v55;
            ctx.N = (int)_v56 < 0;
            ctx.Z = _v56 == 0;
            ctx.C = _v54 >= _v55;
            ctx.V = (int)((_v54 ^ _v55) & (_v54 ^ _v56)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454524, true);
                goto L14;
            }
        // L13 only forwards to the shared epilogue at L32.
        L13:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454496, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454794, true);
            goto L32;
        L14:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454496, 2, true) + CPUTiming.FetchCycles(34454528, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454820);
            // The offset 20724 is kept in the local at SP+8, and the word at base+20724 is tested.
            // Only the value 5 lets the entry scan run; otherwise L28 runs with R7 still zero and
            // goes on to L30.
            ctx.R0 = 20724;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            uint _v57 = ctx.R0 - 5;
            ctx.Z = _v57 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454758, true);
                goto L28;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454528, 13, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // Sets up the scan's locals. SP+4 is the index (R7, zero), SP+12 holds 20728 (the
            // function pointer's offset) and SP+16 the alignment mask 3. SP+8 is overwritten with
            // 20744, the offset of the entry count. R5 becomes the cursor at base+20960
            // (20724+236).
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R7);
            ctx.R0 = ctx.R0 + 236;
            ctx.R5 = ctx.R4 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R0 + 4;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = 3;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R0 + 20;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454696, true);
            goto L24;
        L15:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454560, 10, true);
            // Loop head for each entry. The scheduler may run due events on every pass, since the
            // loop length depends on the stored count.
            Recomp.NoteBlock(ctx, 34454560);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34454560); }
            // SP+0 gets twice the entry's first halfword; L23 uses that value as the entry size
            // when it advances the cursor. R1, R2, R3 and R6 start cleared and hold the results of
            // four chained checks, each run only when the one before passed.
            ctx.R0 = Loads.Halfword(ctx.R5);
            ctx.R1 = 0;
            ctx.R2 = 0;
            ctx.R0 = ctx.R0 << 1;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // First check: the halfword at entry+60 must lie in 16 to 128 inclusive. Below 16 the
            // carry is clear. Above 128 the compare is unsigned higher (C set and Z clear). Either
            // way R6 stays 0, so 16 and 128 set R6 but 129 does not.
            ctx.R0 = Loads.Halfword(ctx.R5 + 60);
            ctx.R3 = 0;
            ctx.R6 = 0;
            uint _v58 = ctx.R0;
            uint _v59 = 16;
            ctx.C = _v58 >= _v59;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454586, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454560, 2, true);
                uint _v60 = ctx.R0;
                uint _v61 = 128;
                uint _v62 = _v60 - _v61;
                ctx.Z = _v62 == 0;
                ctx.C = _v60 >= _v61;
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454586, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454560, 1, true);
                    ctx.R6 = 1;
                }
            }
        L16:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454560, 2, true);
            uint _v63 = ctx.R6;
            ctx.Z = _v63 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454604, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454560, 1, true) + CPUTiming.FetchCycles(34454592, 5, true);
                // Second check: entry+60 must equal the byte at entry+74 plus 16. R0 still holds
                // the entry+60 value from L15, so for a byte of 16 the check needs 32.
                ctx.R6 = ctx.R5;
                ctx.R6 = ctx.R6 + 74;
                ctx.R6 = NTRModern.ARM9.Memory.Read8(ctx.R6);
                ctx.R6 = ctx.R6 + 16;
                uint _v64 = ctx.R0 - ctx.R6;
                ctx.Z = _v64 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454604, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454592, 1, true);
                    ctx.R3 = 1;
                }
            }
        L17:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454592, 2, true);
            uint _v65 = ctx.R3;
            ctx.Z = _v65 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454620, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454592, 5, true);
                ctx.R0 = ctx.R5;
                // Third check: the halfword at entry+64 must be 1.
                ctx.R0 = ctx.R0 + 64;
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint _v66 = ctx.R0 - 1;
                ctx.Z = _v66 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454620, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454592, 1, true);
                    ctx.R2 = 1;
                }
            }
        L18:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454592, 2, true);
            uint _v67 = ctx.R2;
            ctx.Z = _v67 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454640, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454624, 7, true);
                // Fourth check: the first halfword must equal (entry+60 + 65) >> 1. With entry+60
                // = 32 that is 97 >> 1 = 48, so a first halfword of 48 passes, and the size saved
                // at SP+0 is 96.
                ctx.R2 = Loads.Halfword(ctx.R5 + 60);
                ctx.R0 = Loads.Halfword(ctx.R5);
                ctx.R2 = ctx.R2 + 1;
                ctx.R2 = ctx.R2 + 64;
                ctx.R2 = ctx.R2 >> 1;
                uint _v68 = ctx.R0 - ctx.R2;
                ctx.Z = _v68 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454640, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454624, 1, true);
                    ctx.R1 = 1;
                }
            }
        L19:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454624, 2, true);
            uint _v69 = ctx.R1;
            ctx.Z = _v69 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454680, true);
                goto L23;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454624, 5, true);
            // Only an entry that passes all four checks gets here. R7 is reset to 0 and the word
            // at base+20728 is read. A zero pointer skips the call and leaves R7 zero, so the scan
            // moves on to the next entry.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R7 = 0;
            ctx.R2 = Loads.Word(ctx.R4 + ctx.R0);
            uint _v70 = ctx.R2;
            ctx.Z = _v70 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454662, true);
                goto L21;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454624, 1, true) + CPUTiming.FetchCycles(34454656, 2, true);
            // The stored pointer is called with 6 in R0 and the entry address in R1, and R14
            // points back to L20. LookupFunc resolves the pointer, and bit 0 of the pointer picks
            // the Thumb case for the branch cost.
            ctx.R0 = 6;
            uint _v71 = ctx.R5;
            uint _v72 = 0;
            uint _v73 = _v71 + _v72;
            ctx.N = (int)_v73 < 0;
            ctx.Z = _v73 == 0;
            ctx.C = _v73 < _v71;
            ctx.V = (int)((_v71 ^ _v73) & (_v72 ^ _v73)) < 0;
            ctx.R1 = _v73;
            uint _v74 = ctx.R2;
            ctx.R14 = 34454661;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_v74, (_v74 & 1) != 0);
            ctx.R14 = 34454661;
            Recomp.LookupFunc(_v74)(ctx);
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454660)) { return; }
            }
        L20:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454656, 1, true);
            // A nonzero result ends the scan: FUN_01FF9A60 gets the entry, base+20768 and 192, and
            // control goes to L25 with R7 nonzero. A zero result lets the scan continue.
            ctx.R7 = ctx.R0;
        L21:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454656, 2, true);
            uint _v75 = ctx.R7;
            ctx.Z = _v75 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454680, true);
                goto L23;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454656, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454824);
            ctx.R1 = 20768;
            ctx.R0 = ctx.R5;
            uint _v76 = ctx.R4;
            uint _v77 = ctx.R1;
            uint _v78 = _v76 + _v77;
            ctx.C = _v78 < _v76;
            ctx.V = (int)((_v76 ^ _v78) & (_v77 ^ _v78)) < 0;
            ctx.R1 = _v78;
            uint _v79 = 192;
            ctx.N = (int)_v79 < 0;
            ctx.Z = _v79 == 0;
            ctx.R2 = _v79;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 34454679;
            Recomp.PushActiveCall(34454678);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454678)) { return; }
            }
        L22:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454656, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454706, true);
            goto L25;
        L23:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454656, 4, true) + CPUTiming.FetchCycles(34454688, 4, true);
            // Advance: the SP+0 size is rounded up to a multiple of 4 with (size+3) & ~3, and the
            // index at SP+4 goes up by one. A first halfword of 5 gives 10, then 13 & ~3 = 12; 48
            // gives 96, which is already aligned.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = ctx.R0 + 3;
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R5 = ctx.R5 + ctx.R1;
            ctx.R0 = ctx.R0 + 1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
        L24:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454688, 5, true);
            // Loop condition: the loop continues while index < count, where count is the word at
            // base+20744, compared as signed through N != V. Because L14 enters here first, a
            // count of 0 or less scans no entry.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint _v80 = ctx.R0;
            uint _v81 = ctx.R1;
            uint _v82 = _v80 - _v81;
            ctx.N = (int)_v82 < 0;
            ctx.V = (int)((_v80 ^ _v81) & (_v80 ^ _v82)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454560, true);
                goto L15;
            }
        L25:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454688, 2, true);
            // R7 is nonzero only when the function pointer accepted an entry, and then L28
            // follows. After a full scan R7 is zero, and a bit is taken from the global mask.
            uint _v83 = ctx.R7;
            ctx.Z = _v83 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454758, true);
                goto L28;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454688, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454800);
            // As at L2, the lowest set bit of the global halfword is isolated. An empty mask goes
            // to L28 with R7 zero, which leads on to L30.
            ctx.R3 = 36170068;
            ctx.R1 = Loads.Halfword(ctx.R3);
            ctx.R0 = 0 - ctx.R1;
            uint _v84 = ctx.R0 & ctx.R1;
            ctx.Z = _v84 == 0;
            ctx.R0 = _v84;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454758, true);
                goto L28;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454720, 12, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454828);
            // With a bit available, base+20744 is cleared, the bit is stored at base+21990, and
            // the bit is removed from the global mask. Example: a mask of 12 stores 4 and leaves
            // 8.
            ctx.R2 = 20744;
            ctx.R5 = 0;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R2, ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454832);
            ctx.R2 = 21990;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R2, (ushort)ctx.R0);
            ctx.R0 = ctx.R0 ^ ctx.R1;
            NTRModern.ARM9.Memory.Write16(ctx.R3, (ushort)ctx.R0);
            // 21990-6 = 21984, so FUN_0200B5F0 again gets base+21984, and FUN_020DB294 follows
            // with 38, as at L4 and L5.
            ctx.R1 = ctx.R2 - 6;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454812);
            ctx.R0 = 34454317;
            uint _v85 = ctx.R4;
            uint _v86 = ctx.R1;
            uint _v87 = _v85 + _v86;
            ctx.N = (int)_v87 < 0;
            ctx.Z = _v87 == 0;
            ctx.C = _v87 < _v85;
            ctx.V = (int)((_v85 ^ _v87) & (_v86 ^ _v87)) < 0;
            ctx.R1 = _v87;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33601008, true);
            ctx.R14 = 34454745;
            Recomp.PushActiveCall(34454744);
            Funcs.FUN_0200B5F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454744)) { return; }
            }
        L26:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454720, 4, true) + CPUTiming.FetchCycles(34454752, 1, true);
            ctx.R2 = ctx.R0;
            uint _v88 = ctx.R4;
            uint _v89 = 0;
            uint _v90 = _v88 + _v89;
            ctx.C = _v90 < _v88;
            ctx.V = (int)((_v88 ^ _v90) & (_v89 ^ _v90)) < 0;
            ctx.R0 = _v90;
            uint _v91 = 38;
            ctx.N = (int)_v91 < 0;
            ctx.Z = _v91 == 0;
            ctx.R1 = _v91;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34452116, true);
            ctx.R14 = 34454755;
            Recomp.PushActiveCall(34454754);
            Funcs.FUN_020DB294(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454754)) { return; }
            }
        L27:;
            // Same epilogue and dispatch again, for the return after a bit was taken from the
            // mask.
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34454752, 2, true);
            ctx.R13 = ctx.R13 + 20;
            uint _v92 = ctx.R13;
            uint _v93 = _v92;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_v93);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_v93 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_v93 + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_v93 + 12);
            uint _v94 = NTRModern.ARM9.Memory.Read32(_v93 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v93, 5, false);
            ctx.R13 = _v92 + 20;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_v94, (_v94 & 1) != 0);
            if ((_v94 &4294967294) != _u)
            {
                uint _v95 = _v94 &4294967294;
                switch (_v95)
                {
                    case 34454340: goto L1;
                    case 34454468: goto L7;
                    case 34454498: goto L9;
                    case 34454518: goto L12;
                    case 34454522: goto L13;
                    case 34454524: goto L14;
                    case 34454560: goto L15;
                    case 34454586: goto L16;
                    case 34454604: goto L17;
                    case 34454620: goto L18;
                    case 34454640: goto L19;
                    case 34454660: goto L20;
                    case 34454662: goto L21;
                    case 34454680: goto L23;
                    case 34454696: goto L24;
                    case 34454706: goto L25;
                    case 34454758: goto L28;
                    case 34454772: goto L30;
                    case 34454784: goto L31;
                    case 34454794: goto L32;
                    default:
                        if ((_v94 &4294967294) - 34454318 < 518)
                        {
                            throw Recomp.JumpError("FUN_020DBB2C", 34454756, _v94);
                        }
                        uint _v96 = ctx.R14;
                        Recomp.IndirectJump(ctx, _v94);
                        Recomp.TailJump(ctx, _v96, _u);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR&4294967263) | ((_v94 & 1) << 5), 255);
            return;
        L28:;
            // A nonzero R7 calls FUN_020DB984 with 0 and returns through the next epilogue. A zero
            // R7 goes to L30.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454752, 2, true);
            uint _v97 = ctx.R7;
            uint _v98 = 0;
            uint _v99 = _v97 - _v98;
            ctx.Z = _v99 == 0;
            ctx.C = _v97 >= _v98;
            ctx.V = (int)((_v97 ^ _v98) & (_v97 ^ _v99)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454772, true);
                goto L30;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454752, 3, true);
            uint _v100 = 0;
            ctx.N = (int)_v100 < 0;
            ctx.Z = _v100 == 0;
            ctx.R0 = _v100;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34453892, true);
            ctx.R14 = 34454769;
            Recomp.PushActiveCall(34454768);
            Funcs.FUN_020DB984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454768)) { return; }
            }
        L29:;
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34454752, 2, true);
            ctx.R13 = ctx.R13 + 20;
            uint _v101 = ctx.R13;
            uint _v102 = _v101;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_v102);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_v102 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_v102 + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_v102 + 12);
            uint _v103 = NTRModern.ARM9.Memory.Read32(_v102 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v102, 5, false);
            ctx.R13 = _v101 + 20;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_v103, (_v103 & 1) != 0);
            if ((_v103 &4294967294) != _u)
            {
                uint _v104 = _v103 &4294967294;
                switch (_v104)
                {
                    case 34454340: goto L1;
                    case 34454468: goto L7;
                    case 34454498: goto L9;
                    case 34454518: goto L12;
                    case 34454522: goto L13;
                    case 34454524: goto L14;
                    case 34454560: goto L15;
                    case 34454586: goto L16;
                    case 34454604: goto L17;
                    case 34454620: goto L18;
                    case 34454640: goto L19;
                    case 34454660: goto L20;
                    case 34454662: goto L21;
                    case 34454680: goto L23;
                    case 34454696: goto L24;
                    case 34454706: goto L25;
                    case 34454758: goto L28;
                    case 34454772: goto L30;
                    case 34454784: goto L31;
                    case 34454794: goto L32;
                    default:
                        if ((_v103 &4294967294) - 34454318 < 518)
                        {
                            throw Recomp.JumpError("FUN_020DBB2C", 34454770, _v103);
                        }
                        uint _v105 = ctx.R14;
                        Recomp.IndirectJump(ctx, _v103);
                        Recomp.TailJump(ctx, _v105, _u);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR&4294967263) | ((_v103 & 1) << 5), 255);
            return;
        L30:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454752, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34454820);
            // The word at base+20724 is moved from 5 to 3; any other value is left as it is.
            ctx.R0 = 20724;
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
            uint _v106 = ctx.R1 - 5;
            ctx.Z = _v106 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34454784, true);
                goto L31;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454752, 2, true);
            ctx.R1 = 3;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
        L31:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34454784, 5, true);
            uint _v107 = ctx.R4;
            uint _v108 = 0;
            uint _v109 = _v107 + _v108;
            ctx.C = _v109 < _v107;
            ctx.V = (int)((_v107 ^ _v109) & (_v108 ^ _v109)) < 0;
            ctx.R0 = _v109;
            // FUN_020DB360 gets the base, 3 and 0 before the final epilogue.
            ctx.R1 = 3;
            uint _v110 = 0;
            ctx.N = (int)_v110 < 0;
            ctx.Z = _v110 == 0;
            ctx.R2 = _v110;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34452320, true);
            ctx.R14 = 34454795;
            Recomp.PushActiveCall(34454794);
            Funcs.FUN_020DB360(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34454794)) { return; }
            }
        L32:;
            // Final epilogue in loop form, because a popped address of 34454794 jumps back to L32
            // and pops another five words. A matched label leaves through its goto, while the
            // normal return and the default path end the loop with break.
            uint _v113;
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34454784, 2, true);
                ctx.R13 = ctx.R13 + 20;
                uint _v111 = ctx.R13;
                uint _v112 = _v111;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_v112);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_v112 + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_v112 + 8);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(_v112 + 12);
                _v113 = NTRModern.ARM9.Memory.Read32(_v112 + 16);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v112, 5, false);
                ctx.R13 = _v111 + 20;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_v113, (_v113 & 1) != 0);
                if ((_v113 &4294967294) == _u)
                {
                    break;
                }
                uint _v114 = _v113 &4294967294;
                switch (_v114)
                {
                    case 34454340: goto L1;
                    case 34454468: goto L7;
                    case 34454498: goto L9;
                    case 34454518: goto L12;
                    case 34454522: goto L13;
                    case 34454524: goto L14;
                    case 34454560: goto L15;
                    case 34454586: goto L16;
                    case 34454604: goto L17;
                    case 34454620: goto L18;
                    case 34454640: goto L19;
                    case 34454660: goto L20;
                    case 34454662: goto L21;
                    case 34454680: goto L23;
                    case 34454696: goto L24;
                    case 34454706: goto L25;
                    case 34454758: goto L28;
                    case 34454772: goto L30;
                    case 34454784: goto L31;
                    case 34454794: goto L32;
                    default:
                        if ((_v113 &4294967294) - 34454318 < 518)
                        {
                            throw Recomp.JumpError("FUN_020DBB2C", 34454796, _v113);
                        }
                        uint _v115 = ctx.R14;
                        Recomp.IndirectJump(ctx, _v113);
                        Recomp.TailJump(ctx, _v115, _u);
                        break;
                }
                break;
            }
            while (true);
            // Sets the Thumb state from the last popped address, the same step as the other exits.
            ctx.WriteCPSR((ctx.CPSR&4294967263) | ((_v113 & 1) << 5), 255);
        }
    }
}
