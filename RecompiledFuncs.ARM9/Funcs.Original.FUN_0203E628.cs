/*
 * Emulates the Thumb routine at guest address 0x0203E628. It calls FUN_0203C8C0 with a stack
 * buffer at SP+0x1C and the caller's R0, then returns 0 or 1 in R0. The result depends on a
 * selector word at 0x020FCDEC+0x14 and on the byte at SP+0x1E. Depending on the selector, the
 * result comes from a direct equality test, from range checks through inline jump tables, or from
 * a loop that builds four bytes, calls FUN_02075D08 and then FUN_02075D84 or FUN_02075DE4, and
 * tests halfword masks. Guest registers, flags and stack live in ctx and guest memory, and every
 * branch charges Scheduler.Cycles. Each resume_ label stands for a guest address, so a pending
 * resume or a popped return address can re-enter the routine partway through.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recomp function: 0x0203E628
        /// Type: thumb
        /// </summary>
        public static void FUN_0203E628(RecompContext ctx)
        {
            NoteEntry(0x0203E628);
            // Caller's return address with the Thumb bit cleared; at exit a popped return target
            // equal to this value means a normal return, not a jump to one of this routine's
            // labels.
            var exceptionReturn = ctx.R14 & ~1u;
            // When the runtime has a pending resume, each call-return and branch-target address is
            // offered to TakePendingResume in turn, and the first match jumps to its label,
            // skipping the prologue below.
            if (HasPendingResume) {
                if (TakePendingResume(0x0203E638)) goto resume_0x0203E638;
                if (TakePendingResume(0x0203E64A)) goto resume_0x0203E64A;
                if (TakePendingResume(0x0203E64C)) goto resume_0x0203E64C;
                if (TakePendingResume(0x0203E656)) goto resume_0x0203E656;
                if (TakePendingResume(0x0203E672)) goto resume_0x0203E672;
                if (TakePendingResume(0x0203E68A)) goto resume_0x0203E68A;
                if (TakePendingResume(0x0203E68C)) goto resume_0x0203E68C;
                if (TakePendingResume(0x0203E696)) goto resume_0x0203E696;
                if (TakePendingResume(0x0203E6A0)) goto resume_0x0203E6A0;
                if (TakePendingResume(0x0203E6AA)) goto resume_0x0203E6AA;
                if (TakePendingResume(0x0203E6B8)) goto resume_0x0203E6B8;
                if (TakePendingResume(0x0203E6CA)) goto resume_0x0203E6CA;
                if (TakePendingResume(0x0203E6CC)) goto resume_0x0203E6CC;
                if (TakePendingResume(0x0203E6DA)) goto resume_0x0203E6DA;
                if (TakePendingResume(0x0203E6DC)) goto resume_0x0203E6DC;
                if (TakePendingResume(0x0203E6E6)) goto resume_0x0203E6E6;
                if (TakePendingResume(0x0203E6F2)) goto resume_0x0203E6F2;
                if (TakePendingResume(0x0203E6FA)) goto resume_0x0203E6FA;
                if (TakePendingResume(0x0203E71C)) goto resume_0x0203E71C;
                if (TakePendingResume(0x0203E71E)) goto resume_0x0203E71E;
                if (TakePendingResume(0x0203E726)) goto resume_0x0203E726;
                if (TakePendingResume(0x0203E72C)) goto resume_0x0203E72C;
                if (TakePendingResume(0x0203E732)) goto resume_0x0203E732;
                if (TakePendingResume(0x0203E738)) goto resume_0x0203E738;
                if (TakePendingResume(0x0203E754)) goto resume_0x0203E754;
                if (TakePendingResume(0x0203E756)) goto resume_0x0203E756;
                if (TakePendingResume(0x0203E758)) goto resume_0x0203E758;
                if (TakePendingResume(0x0203E75C)) goto resume_0x0203E75C;
                if (TakePendingResume(0x0203E75E)) goto resume_0x0203E75E;
            }
            // Charges fetch time for the entry block, then polls scheduler events before any guest
            // state is changed.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E620, 8);
            NoteBlock(ctx, 0x0203E628);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203E628);
            var entrySp = ctx.R13;
            // Pushes R4–R7 and LR as five words below SP, lowest register at the lowest address;
            // the LR slot at +16 is what the epilogue later loads as the return target.
            var pushBase = entrySp - 20;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4, ctx.R5);
            Memory.Write32(pushBase + 8, ctx.R6);
            Memory.Write32(pushBase + 12, ctx.R7);
            Memory.Write32(pushBase + 16, ctx.R14);
            // The five-word push is charged as one sequential transfer, so the saving is
            // subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
            ctx.R13 = entrySp - 20;
            // Reserves 0x2C bytes of locals: SP+0 and SP+0xC receive halfword outputs, SP+8 holds
            // a four-byte list, and SP+0x1C is the buffer whose byte at SP+0x1E is read later.
            ctx.R13 -= 0x2C;
            {var src = ctx.R0; var tmp = src + 0u; ctx.C = tmp < src; ctx.V = (int)((src ^ tmp) & (0u ^ tmp)) < 0; ctx.R1 = tmp;}
            ctx.R0 = ctx.R13 + 0x1C;
            // R4 and R5 start at 0; R5 is the default result for paths that never set it, and R4
            // supplies the -1 constants and the zero byte used later.
            ctx.R4 = 0u;
            {var tmp = 0u; ctx.N = (int)tmp < 0; ctx.Z = tmp == 0; ctx.R5 = tmp;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
            // LR gets the return address with bit 0 set for Thumb; PushActiveCall and
            // PopActiveCall bracket the call, and if the runtime is unwinding and TryResumeAt
            // rejects this address, the routine returns at once.
            ctx.R14 = 0x0203E639u; PushActiveCall(0x0203E638);
            Funcs.FUN_0203C8C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E638)) return;
            resume_0x0203E638:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E620, 4) + CPUTiming.FetchCycles(0x0203E640, 3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203E764);
            // Loads the selector word from 0x020FCDEC+0x14 into R1 and the byte at SP+0x1E, the
            // third byte of the buffer passed to FUN_0203C8C0, into R0.
            ctx.R1 = 0x020FCDECu;
            ctx.R0 = ctx.R13;
            ctx.R1 = Loads.Word(ctx.R1 + 0x14);
            ctx.R2 = ctx.R4 - 1;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x1E);
            {var tmp = ctx.R1 - ctx.R2; ctx.N = (int)tmp < 0; ctx.Z = tmp == 0; ctx.V = (int)((ctx.R1 ^ ctx.R2) & (ctx.R1 ^ tmp)) < 0;}
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E64C, true);
                goto resume_0x0203E64C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E640, 1);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E64A, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E640, 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E756, true);
                goto resume_0x0203E756;
            }
            resume_0x0203E64A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E640, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E758, true);
            goto resume_0x0203E758;
            resume_0x0203E64C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E640, 4);
            // Selectors 0x63..0x6A become indexes 0..7 for the jump table; the unsigned compare
            // sends everything else to the equality test, including values below 0x63, which wrap
            // (0x62 - 0x63 = 0xFFFFFFFF > 7).
            ctx.R2 = ctx.R1;
            ctx.R2 -= 0x63;
            {var tmp = ctx.R2 - 0x7; ctx.Z = tmp == 0; ctx.C = ctx.R2 >= 0x7;}
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E656, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E640, 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E758, true);
                goto resume_0x0203E758;
            }
            resume_0x0203E656:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E640, 5) + CPUTiming.FetchCycles(0x0203E660, 1);
            // Halfword jump table stored in the code: entry i sits at 0x0203E662 + 2*i and holds a
            // signed offset from 0x0203E664. Example: selector 0x65 gives i = 2, reads 0x0203E666
            // and branches to 0x0203E664 plus that offset. Only the six listed targets are
            // accepted; any other target throws SwitchError.
            ctx.R2 = ctx.R2 + ctx.R2;
            ctx.R2 = ctx.R2 + 0x0203E65C;
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x6);
            ctx.R2 = ctx.R2 << 16;
            ctx.R2 = (uint)((int)ctx.R2 >> 16);
            uint jump0 = 0x0203E664 + ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump0, true);
            switch (jump0 & ~1u) {
            case 0x0203E672: goto resume_0x0203E672;
            case 0x0203E68C: goto resume_0x0203E68C;
            case 0x0203E6FA: goto resume_0x0203E6FA;
            case 0x0203E71E: goto resume_0x0203E71E;
            case 0x0203E738: goto resume_0x0203E738;
            case 0x0203E75E: goto resume_0x0203E75E;
            default: throw SwitchError("FUN_0203E628", 0x0203E660, jump0);
            }
            resume_0x0203E672:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E660, 3);
            // Bytes 0xE..0x13 (0..5 after subtracting 0xE) index a byte offset table at
            // 0x0203E684. Larger bytes, and smaller ones that wrap, skip the table and return R5
            // as it stands.
            ctx.R0 = ctx.R0 - 0xE;
            {var tmp = ctx.R0 - 0x5; ctx.Z = tmp == 0; ctx.C = ctx.R0 >= 0x5;}
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E75E, true);
                goto resume_0x0203E75E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E660, 4) + CPUTiming.FetchCycles(0x0203E680, 2);
            ctx.R0 = ctx.R0 + 0x0203E67E;
            // The shift pair sign-extends the low 16 bits, which leaves a zero-extended byte
            // unchanged, so offsets run 0..255 from 0x0203E686; the only accepted target returns
            // 1.
            ctx.R0 = Memory.Read8(ctx.R0 + 0x6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint jump1 = 0x0203E686 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump1, true);
            switch (jump1 & ~1u) {
            case 0x0203E68A: goto resume_0x0203E68A;
            default: throw SwitchError("FUN_0203E628", 0x0203E682, jump1);
            }
            resume_0x0203E68A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E680, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E75C, true);
            goto resume_0x0203E75C;
            resume_0x0203E68C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E680, 5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203E768);
            // Builds four bytes at SP+8. For each i in 0..3, the signed byte at 0x0219F7F4+i is
            // either -1, which stores R1 (R4's starting value 0), or an index whose record at
            // 0x021A0BCC + index*0x70 supplies its byte at offset 0xC.
            ctx.R6 = 0x021A0BCCu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203E76C);
            ctx.R3 = 0x0219F7F4u;
            ctx.R0 = ctx.R13 + 0x8;
            ctx.R1 = ctx.R4;
            ctx.R7 = ctx.R4 - 1;
            resume_0x0203E696:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E680, 3);
            // Loop head; events are polled on every iteration.
            NoteBlock(ctx, 0x0203E696);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203E696);
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R4);
            {var tmp = ctx.R2 - ctx.R7; ctx.Z = tmp == 0;}
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E6A0, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E680, 2);
                Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E6AA, true);
                goto resume_0x0203E6AA;
            }
            resume_0x0203E6A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6A0, 5);
            ctx.R5 = 0x70;
            {uint tmp = ctx.R2 * ctx.R5; ctx.R5 = tmp;}
            ctx.R2 = ctx.R6 + ctx.R5;
            ctx.R2 = Memory.Read8(ctx.R2 + 0xC);
            Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R2);
            resume_0x0203E6AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6A0, 3);
            ctx.R4 = ctx.R4 + 0x1;
            {var tmp = ctx.R4 - 0x4u; ctx.N = (int)tmp < 0; ctx.V = (int)((ctx.R4 ^ 0x4u) & (ctx.R4 ^ tmp)) < 0;}
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E696, true);
                goto resume_0x0203E696;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6A0, 4);
            // R6 keeps the buffer address SP+0x1C, which is passed again as R1 to FUN_02075D84.
            ctx.R6 = ctx.R13 + 0x1C;
            {var src = ctx.R6; var tmp = src + 0u; ctx.N = (int)tmp < 0; ctx.Z = tmp == 0; ctx.C = tmp < src; ctx.V = (int)((src ^ tmp) & (0u ^ tmp)) < 0; ctx.R0 = tmp;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075D08, true);
            ctx.R14 = 0x0203E6B9u; PushActiveCall(0x0203E6B8);
            Funcs.FUN_02075D08(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E6B8)) return;
            resume_0x0203E6B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6A0, 4);
            // FUN_02075D08's result picks the mask source in R1. With 1, FUN_02075D84 writes to
            // SP; with 2, FUN_02075DE4 writes to SP+0xC, and the halfword there becomes the mask.
            // Any other result leaves the mask at 0, so the test loop returns 0.
            ctx.R5 = ctx.R0;
            ctx.R1 = 0u;
            {var tmp = ctx.R5 - 1; ctx.Z = tmp == 0;}
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E6CC, true);
                goto resume_0x0203E6CC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6C0, 5);
            ctx.R4 = ctx.R13;
            ctx.R0 = ctx.R4;
            {var src = ctx.R6; var tmp = src + 0u; ctx.N = (int)tmp < 0; ctx.Z = tmp == 0; ctx.C = tmp < src; ctx.V = (int)((src ^ tmp) & (0u ^ tmp)) < 0; ctx.R1 = tmp;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075D84, true);
            ctx.R14 = 0x0203E6CBu; PushActiveCall(0x0203E6CA);
            Funcs.FUN_02075D84(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E6CA)) return;
            resume_0x0203E6CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6C0, 1);
            // R4 was set to SP before the call, so this reads the halfword at the address handed
            // to the callee in R0.
            ctx.R1 = Loads.Halfword(ctx.R4);
            resume_0x0203E6CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6C0, 2);
            {var tmp = ctx.R5 - 2; ctx.Z = tmp == 0;}
            // R5 is checked against 2 whether or not the 1 case ran just before.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E6DC, true);
                goto resume_0x0203E6DC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6C0, 5);
            ctx.R4 = ctx.R13 + 0xC;
            {var src = ctx.R4; var tmp = src + 0u; ctx.N = (int)tmp < 0; ctx.Z = tmp == 0; ctx.C = tmp < src; ctx.V = (int)((src ^ tmp) & (0u ^ tmp)) < 0; ctx.R0 = tmp;}
            ctx.R1 = ctx.R13 + 0x1C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075DE4, true);
            ctx.R14 = 0x0203E6DBu; PushActiveCall(0x0203E6DA);
            Funcs.FUN_02075DE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E6DA)) return;
            resume_0x0203E6DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6C0, 1);
            ctx.R1 = Loads.Halfword(ctx.R4);
            resume_0x0203E6DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6C0, 2) + CPUTiming.FetchCycles(0x0203E6E0, 3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203E770);
            // Mask test: for each of the four bytes at SP+8, the halfword at 0x020E2EE8 + 2*byte
            // is ANDed with R1, and any nonzero overlap sets the result R5 to 1 (taken from R2).
            // Example: byte 5 reads 0x020E2EF2.
            ctx.R4 = 0x020E2EE8u;
            ctx.R5 = 0u;
            ctx.R0 = 0u;
            ctx.R2 = 0x1u;
            ctx.R6 = ctx.R13 + 0x8;
            resume_0x0203E6E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6E0, 5);
            NoteBlock(ctx, 0x0203E6E6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203E6E6);
            ctx.R3 = Memory.Read8(ctx.R6 + ctx.R0);
            ctx.R3 = ctx.R3 << 1;
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R3);
            {var tmp = ctx.R3 & ctx.R1; ctx.Z = tmp == 0;}
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E6F2, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6E0, 1);
                ctx.R5 = ctx.R2;
            }
            resume_0x0203E6F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6E0, 3);
            ctx.R0 = ctx.R0 + 0x1;
            {var tmp = ctx.R0 - 0x4u; ctx.N = (int)tmp < 0; ctx.V = (int)((ctx.R0 ^ 0x4u) & (ctx.R0 ^ tmp)) < 0;}
            // Four passes over indexes 0..3; afterwards the accumulated R5 is returned.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E6E6, true);
                goto resume_0x0203E6E6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6E0, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E75E, true);
            goto resume_0x0203E75E;
            resume_0x0203E6FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E6E0, 3);
            // Bytes 0xB..0x19 (0..0xE after subtracting 0xB) index a byte offset table at
            // 0x0203E70C with targets relative to 0x0203E70E; other bytes return R5 as it stands.
            ctx.R0 = ctx.R0 - 0xB;
            {var tmp = ctx.R0 - 0xE; ctx.Z = tmp == 0; ctx.C = ctx.R0 >= 0xE;}
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E75E, true);
                goto resume_0x0203E75E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E700, 6);
            ctx.R0 = ctx.R0 + 0x0203E706;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint jump2 = 0x0203E70E + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump2, true);
            switch (jump2 & ~1u) {
            case 0x0203E71C: goto resume_0x0203E71C;
            default: throw SwitchError("FUN_0203E628", 0x0203E70A, jump2);
            }
            resume_0x0203E71C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E700, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E75C, true);
            goto resume_0x0203E75C;
            resume_0x0203E71E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E700, 1) + CPUTiming.FetchCycles(0x0203E720, 2);
            // R5 defaults to 1 and is replaced for byte 0xB (by R4) and bytes 0x11..0x13 (by 0).
            // Execution then falls into the range test at 0x0203E738, which returns R5 only for
            // bytes outside 0xB..0x13.
            ctx.R5 = 0x1u;
            {var tmp = ctx.R0 - 0xB; ctx.Z = tmp == 0;}
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E726, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E720, 1);
                ctx.R5 = ctx.R4;
            }
            resume_0x0203E726:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E720, 2);
            {var tmp = ctx.R0 - 0x11; ctx.Z = tmp == 0;}
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E72C, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E720, 1);
                ctx.R5 = 0u;
            }
            resume_0x0203E72C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E720, 2);
            {var tmp = ctx.R0 - 0x12; ctx.Z = tmp == 0;}
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E732, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E720, 1);
                ctx.R5 = 0u;
            }
            resume_0x0203E732:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E720, 2);
            {var tmp = ctx.R0 - 0x13; ctx.Z = tmp == 0;}
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E738, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E720, 1);
                ctx.R5 = 0u;
            }
            resume_0x0203E738:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E720, 3);
            // Reached from the first jump table and by falling through from 0x0203E71E. Bytes
            // 0xB..0x13 map to 0..8 and index a byte offset table at 0x0203E74A relative to
            // 0x0203E74C; the only accepted target returns 1.
            ctx.R0 = ctx.R0 - 0xB;
            {var tmp = ctx.R0 - 0x8; ctx.Z = tmp == 0; ctx.C = ctx.R0 >= 0x8;}
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E75E, true);
                goto resume_0x0203E75E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E720, 1) + CPUTiming.FetchCycles(0x0203E740, 5);
            ctx.R0 = ctx.R0 + 0x0203E744;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint jump3 = 0x0203E74C + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump3, true);
            switch (jump3 & ~1u) {
            case 0x0203E754: goto resume_0x0203E754;
            default: throw SwitchError("FUN_0203E628", 0x0203E748, jump3);
            }
            resume_0x0203E754:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E740, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E75C, true);
            goto resume_0x0203E75C;
            // A selector equal to -1 lands here and returns 1.
            resume_0x0203E756:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E740, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E75C, true);
            goto resume_0x0203E75C;
            // Returns 1 when the byte from SP+0x1E equals the selector word; otherwise it returns
            // R5 unchanged.
            resume_0x0203E758:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E740, 2);
            {var tmp = ctx.R0 - ctx.R1; ctx.Z = tmp == 0;}
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E75E, true);
                goto resume_0x0203E75E;
            }
            // Shared success exit: the result becomes 1.
            resume_0x0203E75C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203E740, 1);
            ctx.R5 = 0x1u;
            // Epilogue: copies R5 to R0 as the return value (flags set), frees the 0x2C bytes of
            // locals, and pops R4–R7 and the return address from the five slots the prologue
            // wrote.
            resume_0x0203E75E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203E740, 1) + CPUTiming.FetchCycles(0x0203E760, 2);
            {var src = ctx.R5; var tmp = src + 0u; ctx.N = (int)tmp < 0; ctx.Z = tmp == 0; ctx.C = tmp < src; ctx.V = (int)((src ^ tmp) & (0u ^ tmp)) < 0; ctx.R0 = tmp;}
            ctx.R13 = ctx.R13 + 0x2C;
            var popBase = ctx.R13;
            ctx.R4 = Memory.Read32(popBase);
            ctx.R5 = Memory.Read32(popBase + 4);
            ctx.R6 = Memory.Read32(popBase + 8);
            ctx.R7 = Memory.Read32(popBase + 12);
            var returnTarget = Memory.Read32(popBase + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            ctx.R13 = popBase + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0);
            // A return target equal to the entry LR ends the call normally; otherwise the popped
            // word is treated as a branch, first to one of this routine's own labels.
            if ((returnTarget & ~1u) == exceptionReturn) goto function_exit;
            switch (returnTarget & ~1u) {
            case 0x0203E64A: goto resume_0x0203E64A;
            case 0x0203E64C: goto resume_0x0203E64C;
            case 0x0203E656: goto resume_0x0203E656;
            case 0x0203E672: goto resume_0x0203E672;
            case 0x0203E68A: goto resume_0x0203E68A;
            case 0x0203E68C: goto resume_0x0203E68C;
            case 0x0203E696: goto resume_0x0203E696;
            case 0x0203E6A0: goto resume_0x0203E6A0;
            case 0x0203E6AA: goto resume_0x0203E6AA;
            case 0x0203E6CC: goto resume_0x0203E6CC;
            case 0x0203E6DC: goto resume_0x0203E6DC;
            case 0x0203E6E6: goto resume_0x0203E6E6;
            case 0x0203E6F2: goto resume_0x0203E6F2;
            case 0x0203E6FA: goto resume_0x0203E6FA;
            case 0x0203E71C: goto resume_0x0203E71C;
            case 0x0203E71E: goto resume_0x0203E71E;
            case 0x0203E726: goto resume_0x0203E726;
            case 0x0203E72C: goto resume_0x0203E72C;
            case 0x0203E732: goto resume_0x0203E732;
            case 0x0203E738: goto resume_0x0203E738;
            case 0x0203E754: goto resume_0x0203E754;
            case 0x0203E756: goto resume_0x0203E756;
            case 0x0203E758: goto resume_0x0203E758;
            case 0x0203E75C: goto resume_0x0203E75C;
            case 0x0203E75E: goto resume_0x0203E75E;
            }
            // A target inside 0x0203E62A..0x0203E773 that is no known label throws JumpError;
            // addresses below the start wrap to large unsigned values and count as outside.
            // Targets outside the range go to IndirectJump, then TailJump with the current LR and
            // the entry return address.
            if ((returnTarget & ~1u) - 0x0203E62Au < 0x14Au) throw JumpError("FUN_0203E628", 0x0203E762, returnTarget);
            var link = ctx.R14;
            IndirectJump(ctx, returnTarget);
            TailJump(ctx, link, exceptionReturn);
            // Sets CPSR bit 5 (Thumb state) from bit 0 of the return address, so execution
            // continues in the state the return address encodes.
            function_exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 0xFF);
        }
    }
}
