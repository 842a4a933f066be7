/*
 * Two ARM9 routines that run on a shared RecompContext, keeping registers, condition flags, the
 * stack in emulated memory and the scheduler's cycle count in step with each instruction.
 * FUN_020D36E8 saves R4 and the return address, calls FUN_020A532C, fills four stack words and
 * calls FUN_020A4490 with a word taken from a 0x30-byte record, then returns 1. FUN_020D3720
 * branches on R0. When R0 is nonzero it gets a pointer from FUN_020D0E90 and fills fields 0x18
 * through 0x24. When R0 is zero it checks a record at offset 0x240 and may call FUN_0206A638. Each
 * call site has a label that a pending resume can jump to, and each return compares the popped
 * address with the entry link register before returning or jumping elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function: sub_020d36e8 @ 0x020d36e8
        public static void FUN_020D36E8(RecompContext ctx)
        {
            // Entry for FUN_020D36E8, which keeps its R0 argument in R4 and returns with R0 set to
            // 1, whatever the two callees return.
            NoteEntry(0x020D36E8);
            // This is the link register with its Thumb bit cleared. The epilogue compares the
            // popped return address with it to choose between a plain return and an emulated jump.
            var returnAddress = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, control jumps straight to the label just after the
            // matching call, skipping the prologue and every step before that call.
            if (HasPendingResume) {
                if (TakePendingResume(0x020D36F2)) goto loc_020d36f2;
                if (TakePendingResume(0x020D3710)) goto loc_020d3710;
            }
            // Charges fetch cycles for the first block, and lets the scheduler run its pending
            // events once the cycle count reaches the next event time.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D36E0,5,true); NoteBlock(ctx, 0x020D36E8);if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D36E8);
            var temp1 = ctx.R13;
            var temp2 = temp1;
            // Push of R4 and LR: R4 goes at SP-8 and LR at SP-4, so the epilogue's pop from the
            // same address reads them back in that order.
            Write32(temp2 - 0x8, ctx.R4);
            Write32(temp2 - 0x8 + sizeof(uint), ctx.R14);
            // The cycle count is lowered by CPUTiming.SequentialSaving for the two consecutive
            // words just written.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp2 - 0x8,2,true);
            ctx.R13 = temp1 - 0x8;
            // Another 16 bytes are reserved for four outgoing stack words at SP, SP+4, SP+8 and
            // SP+0xC, filled before the call to FUN_020A4490.
            ctx.R13 = ctx.R13 - 0x10;
            {
                // R4 = R0 + 0 with flags. Adding zero can never carry or overflow, so C and V
                // always end false, and N and Z follow R0.
                var rn = ctx.R0;
                var op2 = 0u;
                var result = rn + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (op2 ^ result)) < 0;
                ctx.R4 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C,true);
            // R14 gets the return site with bit 0 set, which marks a Thumb return address. The
            // callee's epilogue matches it against its own returnAddress.
            ctx.R14 = 0x020D36F3;
            // The call is bracketed by PushActiveCall and PopActiveCall with the return site. If
            // the context is unwinding afterwards and TryResumeAt cannot resume here, the method
            // returns at once without running the rest.
            PushActiveCall(0x020D36F2);
            FUN_020A532C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D36F2)) return;
            // Resume target for the call to FUN_020A532C; R0 here holds that call's result.
            loc_020d36f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D36E0,7,true) + CPUTiming.FetchCycles(0x020D3700,8,true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3718);
            // The word stored at 0x0219E1EC is read into R3 and used as the base of a table of
            // 0x30-byte records.
            ctx.R1 = 0x0219E1EC;
            // The result of FUN_020A532C is stored at SP+8 and also at SP.
            Write32(ctx.R13 + 0x8, ctx.R0);
            ctx.R3 = Word(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D371C);
            ctx.R1 = 0x0227AD78;
            Write32(ctx.R13, ctx.R0);
            // The byte at 0x0227AD78+4 picks the record: R1 = R3 + byte * 0x30. For example, a
            // byte of 2 gives R3 + 0x60, so the word read next comes from R3 + 0x8C.
            ctx.R2 = Read8(ctx.R1 + 0x4);
            ctx.R1 = 0x30;
            // R0 gets back the saved argument, so FUN_020A4490 sees R0 = the original argument and
            // R1 = the word at offset 0x2C of the chosen record.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R2 * ctx.R1;
            {
                var rn = ctx.R3;
                var op2 = ctx.R1;
                var result = rn + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (op2 ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R1 = Word(ctx.R1 + 0x2C);
            // SP+0xC and SP+4 both take the argument, while SP and SP+8 hold the result of
            // FUN_020A532C, giving four interleaved words.
            Write32(ctx.R13 + 0xC, ctx.R4);
            Write32(ctx.R13 + 0x4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490,true);
            ctx.R14 = 0x020D3711;
            PushActiveCall(0x020D3710);
            FUN_020A4490(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D3710)) return;
            // After FUN_020A4490 returns, R0 is set to 1 with N and Z updated, then the 16-byte
            // area is released before the pop.
            loc_020d3710:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D3700,3,true);
            ctx.R0 = 0x1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.R13 = ctx.R13 + 0x10;
            var temp3 = ctx.R13;
            var temp4 = temp3;
            // Pop of R4 and the saved return address from the same two words the prologue wrote,
            // so SP ends where it was on entry.
            ctx.R4 = Read32(temp4);
            var temp5 = Read32(temp4 + sizeof(uint));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp4,2,false);
            ctx.R13 = temp3 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp5,(temp5 & 1) != 0);
            // A popped address that differs from the entry LR is not a plain return. One inside
            // this function's own range raises a JumpError; any other goes through IndirectJump
            // and then TailJump toward the caller.
            if ((temp5 & 0xFFFFFFFE) != returnAddress) {
                if((temp5 & 0xFFFFFFFE) >= 0x020D36EA && (temp5 & 0xFFFFFFFE) <= 0x020D371F) {throw JumpError("FUN_020D36E8", 0x020D3714, temp5);}
                var cachedLR = ctx.R14;
                IndirectJump(ctx, temp5);
                TailJump(ctx, cachedLR, returnAddress);
            }
            // CPSR bit 5, the Thumb state, takes bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | (((temp5) & 1u) << 5), 255);
        }

        // Function: sub_020d3720 @ 0x020d3720
        public static void FUN_020D3720(RecompContext ctx)
        {
            // Entry for FUN_020D3720, which branches on R0: zero takes the path at loc_020d3786,
            // and nonzero gets a pointer from FUN_020D0E90 and fills fields of it.
            NoteEntry(0x020D3720);
            var returnAddress = ctx.R14 & 0xFFFFFFFE;
            // A pending resume jumps to one of eleven labels: the return sites of all eight calls,
            // plus the branch targets of the zero path.
            if (HasPendingResume) {
                if (TakePendingResume(0x020D3730)) goto loc_020d3730;
                if (TakePendingResume(0x020D3744)) goto loc_020d3744;
                if (TakePendingResume(0x020D374E)) goto loc_020d374e;
                if (TakePendingResume(0x020D3756)) goto loc_020d3756;
                if (TakePendingResume(0x020D3760)) goto loc_020d3760;
                if (TakePendingResume(0x020D376E)) goto loc_020d376e;
                if (TakePendingResume(0x020D377C)) goto loc_020d377c;
                if (TakePendingResume(0x020D3786)) goto loc_020d3786;
                if (TakePendingResume(0x020D379A)) goto loc_020d379a;
                if (TakePendingResume(0x020D379C)) goto loc_020d379c;
                if (TakePendingResume(0x020D37AC)) goto loc_020d37ac;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3720,3,true); NoteBlock(ctx, 0x020D3720);if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D3720);
            var temp6 = ctx.R13;
            var temp7 = temp6;
            // Push of R3-R7 and LR as six words from SP-0x18 upward, in the order both epilogues
            // read them back.
            Write32(temp7 - 0x18, ctx.R3);
            Write32(temp7 - 0x18 + sizeof(uint), ctx.R4);
            Write32(temp7 - 0x18 + 2 * sizeof(uint), ctx.R5);
            Write32(temp7 - 0x18 + 3 * sizeof(uint), ctx.R6);
            Write32(temp7 - 0x18 + 4 * sizeof(uint), ctx.R7);
            Write32(temp7 - 0x18 + 5 * sizeof(uint), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp7 - 0x18,6,true);
            ctx.R13 = temp6 - 0x18;
            {
                // Compares R0 with zero. Only Z decides the branch below, and N is left as it was.
                var rn = ctx.R0;
                var op2 = 0u;
                var result = rn - op2;
                ctx.Z = result == 0;
                ctx.C = rn >= op2;
                ctx.V = (int)((rn ^ op2) & (rn ^ result)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3786,true);
                goto loc_020d3786;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3720,5,true);
            // FUN_020D0E90 is called with R0 = 0x36, R1 = 0xC and R2 = 8. Its result is kept in R4
            // as the base for every later field store.
            ctx.R0 = 0x36;
            ctx.R1 = 0xC;
            ctx.R2 = 0x8;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0E90,true);
            ctx.R14 = 0x020D3731;
            PushActiveCall(0x020D3730);
            FUN_020D0E90(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D3730)) return;
            loc_020d3730:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3720,8,true) + CPUTiming.FetchCycles(0x020D3740,2,true);
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D37B0);
            ctx.R1 = 0x0219F7CE;
            ctx.R0 = 0x2;
            // R7 is the signed byte at 0x0219F7D0 (0x0219F7CE + 2), sign-extended, so a byte of
            // 0xFF gives 0xFFFFFFFF.
            ctx.R7 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D37B4);
            ctx.R0 = 0x0219F7D8;
            // R6 is the halfword at 0x0219F7DA and R5 the halfword at 0x0219F7D8, both
            // zero-extended.
            ctx.R6 = Halfword(ctx.R0 + 0x2);
            ctx.R5 = Halfword(ctx.R0);
            {
                // R0 = R7 with flags, passing the signed byte to FUN_0203C0A0.
                var rn = ctx.R7;
                var op2 = 0u;
                var result = rn + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0A0,true);
            ctx.R14 = 0x020D3745;
            PushActiveCall(0x020D3744);
            FUN_0203C0A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D3744)) return;
            loc_020d3744:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3740,5,true);
            {
                // The result of FUN_0203C0A0 becomes R1. This flag block sets only C and V; the
                // multiply result below sets N and Z.
                var rn = ctx.R0;
                var op2 = 0u;
                var result = rn + op2;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (op2 ^ result)) < 0;
                ctx.R1 = result;
            }
            // R0 = R6 * 100, so a halfword of 3 gives 300. FUN_020185E8 then runs with R0 = that
            // product and R1 = the earlier result.
            ctx.R0 = 0x64;
            ctx.R0 = ctx.R6 * ctx.R0;
            {
                var result = ctx.R0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8,false);
            ctx.R14 = 0x020D374F;
            PushActiveCall(0x020D374E);
            FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D374E)) return;
            loc_020d374e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3740,4,true);
            // The result of the first FUN_020185E8 call is stored at offset 0x20 of the block.
            Write32(ctx.R4 + 0x20, ctx.R0);
            {
                // The same signed byte goes to FUN_0203C0AC. Its result pairs with R5 * 100 for
                // the second FUN_020185E8 call, whose result is stored at offset 0x24.
                var rn = ctx.R7;
                var op2 = 0u;
                var result = rn + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0AC,true);
            ctx.R14 = 0x020D3757;
            PushActiveCall(0x020D3756);
            FUN_0203C0AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D3756)) return;
            loc_020d3756:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3740,5,true);
            {
                var rn = ctx.R0;
                var op2 = 0u;
                var result = rn + op2;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (op2 ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R0 = 0x64;
            ctx.R0 = ctx.R5 * ctx.R0;
            {
                var result = ctx.R0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8,false);
            ctx.R14 = 0x020D3761;
            PushActiveCall(0x020D3760);
            FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D3760)) return;
            loc_020d3760:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3760,7,true);
            Write32(ctx.R4 + 0x24, ctx.R0);
            // FUN_02073324 gets R0 = block + 0x20, the address of the field just written, with
            // 0x02112A80 and 0x02112A90 in R1 and R2. Its result overwrites offset 0x20.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D37B8);
            ctx.R1 = 0x02112A80;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D37BC);
            ctx.R2 = 0x02112A90;
            {
                var rn = ctx.R0;
                var op2 = 0x20u;
                var result = rn + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02073324,true);
            ctx.R14 = 0x020D376F;
            PushActiveCall(0x020D376E);
            FUN_02073324(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D376E)) return;
            loc_020d376e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3760,7,true);
            Write32(ctx.R4 + 0x20, ctx.R0);
            // The same is done for offset 0x24 with 0x02112A54 and 0x02112A84, and the result
            // overwrites offset 0x24.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D37C0);
            ctx.R1 = 0x02112A54;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D37C4);
            ctx.R2 = 0x02112A84;
            {
                var rn = ctx.R0;
                var op2 = 0x24u;
                var result = rn + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02073324,true);
            ctx.R14 = 0x020D377D;
            PushActiveCall(0x020D377C);
            FUN_02073324(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D377C)) return;
            loc_020d377c:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D3760,2,true) + CPUTiming.FetchCycles(0x020D3780,3,true);
            Write32(ctx.R4 + 0x24, ctx.R0);
            // R0 = 0 with N and Z set. It clears offsets 0x1C and 0x18 and is the value this path
            // returns.
            ctx.R0 = 0x0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Write32(ctx.R4 + 0x1C, ctx.R0);
            Write32(ctx.R4 + 0x18, ctx.R0);
            var temp8 = ctx.R13;
            var temp9 = temp8;
            // Pop of R3-R7 and the return address from the frame the prologue built.
            ctx.R3 = Read32(temp9);
            ctx.R4 = Read32(temp9 + sizeof(uint));
            ctx.R5 = Read32(temp9 + 2 * sizeof(uint));
            ctx.R6 = Read32(temp9 + 3 * sizeof(uint));
            ctx.R7 = Read32(temp9 + 4 * sizeof(uint));
            var temp10 = Read32(temp9 + 5 * sizeof(uint));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp9,6,false);
            ctx.R13 = temp8 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp10,(temp10 & 1) != 0);
            // A mismatched return address that equals one of the four labels after this point
            // continues there inside this method. One elsewhere in this function's range throws,
            // and any other goes through IndirectJump and TailJump.
            if ((temp10 & 0xFFFFFFFE) != returnAddress) {
                if((temp10 & 0xFFFFFFFE) == 0x020D3786) {goto loc_020d3786;}
                if((temp10 & 0xFFFFFFFE) == 0x020D379A) {goto loc_020d379a;}
                if((temp10 & 0xFFFFFFFE) == 0x020D379C) {goto loc_020d379c;}
                if((temp10 & 0xFFFFFFFE) == 0x020D37AC) {goto loc_020d37ac;}
                if((temp10 & 0xFFFFFFFE) >= 0x020D3722 && (temp10 & 0xFFFFFFFE) <= 0x020D37CB) {throw JumpError("FUN_020D3720", 0x020D3784, temp10);}
                var cachedLR = ctx.R14;
                IndirectJump(ctx, temp10);
                TailJump(ctx, cachedLR, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | (((temp10) & 1u) << 5), 255);
            return;
            // Zero-argument path, also reachable from the epilogue dispatch.
            loc_020d3786:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3780,8,true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D37C8);
            // R1 = the word at 0x0219E1EC, the same pointer FUN_020D36E8 reads. Then R0 = R1 + (9
            // << 6) = R1 + 0x240, and the word there is tested for zero.
            ctx.R0 = 0x0219E1EC;
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = 0x9;
            ctx.R0 = ctx.R0 << 6;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Word(ctx.R0);
            ctx.Z = ctx.R1 == 0;
            // A zero word falls through to loc_020d379a, which sets R1 = 0. A nonzero word sets R1
            // = 1 and skips to loc_020d379c, so R1 ends as a 0 or 1 flag.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D379A,true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3780,2,true);
                ctx.R1 = 0x1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D379C,true);
                goto loc_020d379c;
            }
            loc_020d379a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3780,1,true);
            ctx.R1 = 0x0;
            loc_020d379c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3780,2,true);
            {
                // Tests the R1 flag; zero goes straight to the epilogue.
                var rn = ctx.R1;
                var op2 = 0u;
                var result = rn - op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= op2;
                ctx.V = (int)((rn ^ op2) & (rn ^ result)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D37AC,true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D37A0,3,true);
                // The word at (base + 0x240) + 0xC is compared with 0x36, the same value the
                // nonzero path passes to FUN_020D0E90. FUN_0206A638 is called only on a match.
                ctx.R1 = Word(ctx.R0 + 0xC);
                {
                    var rn = ctx.R1;
                    var op2 = 0x36u;
                    var result = rn - op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = rn >= op2;
                    ctx.V = (int)((rn ^ op2) & (rn ^ result)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D37AC,true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D37A0,3,true);
                    // FUN_0206A638 receives R0 = base + 0x240 and R1 = 0.
                    ctx.R1 = 0x0;
                    ctx.N = (int)ctx.R1 < 0;
                    ctx.Z = ctx.R1 == 0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638,true);
                    ctx.R14 = 0x020D37AD;
                    PushActiveCall(0x020D37AC);
                    FUN_0206A638(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020D37AC)) return;
                }
            }
            // Shared epilogue of the zero path. R0 is whatever the last step left, which is base +
            // 0x240 when no call was made.
            loc_020d37ac:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D37A0,1,true);
            var temp14 = ctx.R13;
            var temp15 = temp14;
            ctx.R3 = Read32(temp15);
            ctx.R4 = Read32(temp15 + sizeof(uint));
            ctx.R5 = Read32(temp15 + 2 * sizeof(uint));
            ctx.R6 = Read32(temp15 + 3 * sizeof(uint));
            ctx.R7 = Read32(temp15 + 4 * sizeof(uint));
            var temp16 = Read32(temp15 + 5 * sizeof(uint));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp15,6,false);
            ctx.R13 = temp14 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp16,(temp16 & 1) != 0);
            // A return address matching the entry LR returns normally after setting the Thumb bit.
            // Any other address goes through the same dispatch as the earlier epilogue.
            if ((temp16 & 0xFFFFFFFE) == returnAddress) {
                ctx.WriteCPSR((ctx.CPSR & ~32u) | (((temp16) & 1u) << 5), 255);
            } else {
                if((temp16 & 0xFFFFFFFE) == 0x020D3786) {goto loc_020d3786;}
                if((temp16 & 0xFFFFFFFE) == 0x020D379A) {goto loc_020d379a;}
                if((temp16 & 0xFFFFFFFE) == 0x020D379C) {goto loc_020d379c;}
                if((temp16 & 0xFFFFFFFE) == 0x020D37AC) {goto loc_020d37ac;}
                if((temp16 & 0xFFFFFFFE) >= 0x020D3722 && (temp16 & 0xFFFFFFFE) <= 0x020D37CB) {throw JumpError("FUN_020D3720", 0x020D37AC, temp16);}
                var cachedLR = ctx.R14;
                IndirectJump(ctx, temp16);
                TailJump(ctx, cachedLR, returnAddress);
                // The Thumb bit is also taken from the return address after an emulated jump.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | (((temp16) & 1u) << 5), 255);
            }
        }
    }
}
