using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_0201A0FC
        public static void FUN_0201A0FC(RecompContext ctx)
        {
            // Recomp entry tracking + resume dispatch + timing
            Recomp.NoteEntry(33661180U);
            // Keeps the caller's return address with bit 0, the Thumb flag, cleared. The epilogue
            // compares the popped return target with it to tell a plain return from a jump into
            // other code.
            uint _entry_pc = ctx.R14 & ~1u;
            // Scratch values shared across blocks: lhs, rhs and result hold the operands of the
            // current flag-setting instruction, target and jumpPc the destination of an indirect
            // branch, and returnTarget and callerReturn what the epilogue needs to leave.
            uint sp, frame, lhs, rhs, result, target, jumpPc, returnTarget, callerReturn;
            // When a resume is pending, control re-enters at a label inside the body instead of at
            // the prologue. Each decimal key is the address of the label it jumps to written in
            // decimal; for example 33661190 is 0x0201A106. The first key that TakePendingResume
            // accepts picks the label, and if none is accepted execution falls through to the
            // normal entry below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33661190U)) goto L0201A106;
                if (Recomp.TakePendingResume(33661204U)) goto L0201A114;
                if (Recomp.TakePendingResume(33661210U)) goto L0201A11A;
                if (Recomp.TakePendingResume(33661220U)) goto L0201A124;
                if (Recomp.TakePendingResume(33661228U)) goto L0201A12C;
                if (Recomp.TakePendingResume(33661234U)) goto L0201A132;
                if (Recomp.TakePendingResume(33661248U)) goto L0201A140;
                if (Recomp.TakePendingResume(33661300U)) goto L0201A174;
                if (Recomp.TakePendingResume(33661308U)) goto L0201A17C;
                if (Recomp.TakePendingResume(33661314U)) goto L0201A182;
                if (Recomp.TakePendingResume(33661318U)) goto L0201A186;
                if (Recomp.TakePendingResume(33661326U)) goto L0201A18E;
                if (Recomp.TakePendingResume(33661366U)) goto L0201A1B6;
                if (Recomp.TakePendingResume(33661370U)) goto L0201A1BA;
                if (Recomp.TakePendingResume(33661386U)) goto L0201A1CA;
                if (Recomp.TakePendingResume(33661392U)) goto L0201A1D0;
                if (Recomp.TakePendingResume(33661436U)) goto L0201A1FC;
                if (Recomp.TakePendingResume(33661442U)) goto L0201A202;
                if (Recomp.TakePendingResume(33661458U)) goto L0201A212;
                if (Recomp.TakePendingResume(33661462U)) goto L0201A216;
                if (Recomp.TakePendingResume(33661478U)) goto L0201A226;
                if (Recomp.TakePendingResume(33661518U)) goto L0201A24E;
                if (Recomp.TakePendingResume(33661524U)) goto L0201A254;
                if (Recomp.TakePendingResume(33661530U)) goto L0201A25A;
                if (Recomp.TakePendingResume(33661532U)) goto L0201A25C;
                if (Recomp.TakePendingResume(33661540U)) goto L0201A264;
                if (Recomp.TakePendingResume(33661546U)) goto L0201A26A;
                if (Recomp.TakePendingResume(33661552U)) goto L0201A270;
                if (Recomp.TakePendingResume(33661598U)) goto L0201A29E;
                if (Recomp.TakePendingResume(33661612U)) goto L0201A2AC;
                if (Recomp.TakePendingResume(33661616U)) goto L0201A2B0;
                if (Recomp.TakePendingResume(33661620U)) goto L0201A2B4;
                if (Recomp.TakePendingResume(33661636U)) goto L0201A2C4;
                if (Recomp.TakePendingResume(33661642U)) goto L0201A2CA;
                if (Recomp.TakePendingResume(33661682U)) goto L0201A2F2;
                if (Recomp.TakePendingResume(33661688U)) goto L0201A2F8;
                if (Recomp.TakePendingResume(33661696U)) goto L0201A300;
                if (Recomp.TakePendingResume(33661698U)) goto L0201A302;
                if (Recomp.TakePendingResume(33661714U)) goto L0201A312;
                if (Recomp.TakePendingResume(33661720U)) goto L0201A318;
                if (Recomp.TakePendingResume(33661760U)) goto L0201A340;
                if (Recomp.TakePendingResume(33661766U)) goto L0201A346;
                if (Recomp.TakePendingResume(33661776U)) goto L0201A350;
                if (Recomp.TakePendingResume(33661778U)) goto L0201A352;
                if (Recomp.TakePendingResume(33661794U)) goto L0201A362;
                if (Recomp.TakePendingResume(33661800U)) goto L0201A368;
                if (Recomp.TakePendingResume(33661806U)) goto L0201A36E;
                if (Recomp.TakePendingResume(33661854U)) goto L0201A39E;
                if (Recomp.TakePendingResume(33661860U)) goto L0201A3A4;
                if (Recomp.TakePendingResume(33661878U)) goto L0201A3B6;
                if (Recomp.TakePendingResume(33661884U)) goto L0201A3BC;
                if (Recomp.TakePendingResume(33661894U)) goto L0201A3C6;
                if (Recomp.TakePendingResume(33661896U)) goto L0201A3C8;
                if (Recomp.TakePendingResume(33661912U)) goto L0201A3D8;
                if (Recomp.TakePendingResume(33661918U)) goto L0201A3DE;
                if (Recomp.TakePendingResume(33661924U)) goto L0201A3E4;
                if (Recomp.TakePendingResume(33661930U)) goto L0201A3EA;
                if (Recomp.TakePendingResume(33661972U)) goto L0201A414;
                if (Recomp.TakePendingResume(33661978U)) goto L0201A41A;
                if (Recomp.TakePendingResume(33661994U)) goto L0201A42A;
                if (Recomp.TakePendingResume(33662008U)) goto L0201A438;
                if (Recomp.TakePendingResume(33662012U)) goto L0201A43C;
                if (Recomp.TakePendingResume(33662016U)) goto L0201A440;
                if (Recomp.TakePendingResume(33662032U)) goto L0201A450;
                if (Recomp.TakePendingResume(33662070U)) goto L0201A476;
                if (Recomp.TakePendingResume(33662076U)) goto L0201A47C;
                if (Recomp.TakePendingResume(33662078U)) goto L0201A47E;
                if (Recomp.TakePendingResume(33662080U)) goto L0201A480;
                if (Recomp.TakePendingResume(33662096U)) goto L0201A490;
                if (Recomp.TakePendingResume(33662102U)) goto L0201A496;
                if (Recomp.TakePendingResume(33662148U)) goto L0201A4C4;
                if (Recomp.TakePendingResume(33662154U)) goto L0201A4CA;
                if (Recomp.TakePendingResume(33662172U)) goto L0201A4DC;
                if (Recomp.TakePendingResume(33662178U)) goto L0201A4E2;
                if (Recomp.TakePendingResume(33662180U)) goto L0201A4E4;
                if (Recomp.TakePendingResume(33662182U)) goto L0201A4E6;
                if (Recomp.TakePendingResume(33662196U)) goto L0201A4F4;
                if (Recomp.TakePendingResume(33662202U)) goto L0201A4FA;
                if (Recomp.TakePendingResume(33662204U)) goto L0201A4FC;
                if (Recomp.TakePendingResume(33662212U)) goto L0201A504;
                if (Recomp.TakePendingResume(33662238U)) goto L0201A51E;
                if (Recomp.TakePendingResume(33662246U)) goto L0201A526;
                if (Recomp.TakePendingResume(33662250U)) goto L0201A52A;
                if (Recomp.TakePendingResume(33662256U)) goto L0201A530;
                if (Recomp.TakePendingResume(33662258U)) goto L0201A532;
                if (Recomp.TakePendingResume(33662266U)) goto L0201A53A;
                if (Recomp.TakePendingResume(33662272U)) goto L0201A540;
                if (Recomp.TakePendingResume(33662278U)) goto L0201A546;
                if (Recomp.TakePendingResume(33662286U)) goto L0201A54E;
                if (Recomp.TakePendingResume(33662302U)) goto L0201A55E;
                if (Recomp.TakePendingResume(33662308U)) goto L0201A564;
                if (Recomp.TakePendingResume(33662340U)) goto L0201A584;
                if (Recomp.TakePendingResume(33662382U)) goto L0201A5AE;
                if (Recomp.TakePendingResume(33662388U)) goto L0201A5B4;
                if (Recomp.TakePendingResume(33662398U)) goto L0201A5BE;
                if (Recomp.TakePendingResume(33662400U)) goto L0201A5C0;
                if (Recomp.TakePendingResume(33662416U)) goto L0201A5D0;
                if (Recomp.TakePendingResume(33662422U)) goto L0201A5D6;
                if (Recomp.TakePendingResume(33662436U)) goto L0201A5E4;
                if (Recomp.TakePendingResume(33662442U)) goto L0201A5EA;
                if (Recomp.TakePendingResume(33662482U)) goto L0201A612;
                if (Recomp.TakePendingResume(33662488U)) goto L0201A618;
                if (Recomp.TakePendingResume(33662504U)) goto L0201A628;
                if (Recomp.TakePendingResume(33662510U)) goto L0201A62E;
                if (Recomp.TakePendingResume(33662520U)) goto L0201A638;
                if (Recomp.TakePendingResume(33662522U)) goto L0201A63A;
                if (Recomp.TakePendingResume(33662538U)) goto L0201A64A;
                if (Recomp.TakePendingResume(33662552U)) goto L0201A658;
                if (Recomp.TakePendingResume(33662558U)) goto L0201A65E;
                if (Recomp.TakePendingResume(33662600U)) goto L0201A688;
                if (Recomp.TakePendingResume(33662606U)) goto L0201A68E;
                if (Recomp.TakePendingResume(33662622U)) goto L0201A69E;
                if (Recomp.TakePendingResume(33662628U)) goto L0201A6A4;
                if (Recomp.TakePendingResume(33662636U)) goto L0201A6AC;
                if (Recomp.TakePendingResume(33662640U)) goto L0201A6B0;
                if (Recomp.TakePendingResume(33662654U)) goto L0201A6BE;
                if (Recomp.TakePendingResume(33662658U)) goto L0201A6C2;
                if (Recomp.TakePendingResume(33662662U)) goto L0201A6C6;
                if (Recomp.TakePendingResume(33662670U)) goto L0201A6CE;
                if (Recomp.TakePendingResume(33662672U)) goto L0201A6D0;
                if (Recomp.TakePendingResume(33662676U)) goto L0201A6D4;
                if (Recomp.TakePendingResume(33662686U)) goto L0201A6DE;
                if (Recomp.TakePendingResume(33662692U)) goto L0201A6E4;
            }
            // Charges the fetch cost of the prologue before anything runs. The cost is split
            // between the base addresses 0x0201A0E0 and 0x0201A100, because the entry at
            // 0x0201A0FC lies just before the second one.
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A0E0U, 2, true) + CPUTiming.FetchCycles(0X0201A100U, 3, true);
            Recomp.NoteBlock(ctx, 0X0201A0FCU);
            // Events are serviced only once the accumulated cycle count has reached
            // Scheduler.NextEvent. HandleEvents receives the address of the current block.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0X0201A0FCU);
            }
            // push {r4-r7, lr}
            sp = ctx.R13;
            // Reserves 20 bytes for five saved words: R4 to R7 and then the link register, lowest
            // address first, as a Thumb push stores them. The epilogue reads them back at the same
            // offsets.
            frame = sp - 20u;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4u, ctx.R5);
            Memory.Write32(frame + 8u, ctx.R6);
            Memory.Write32(frame + 12u, ctx.R7);
            Memory.Write32(frame + 16u, ctx.R14);
            // The cycle count is reduced by what SequentialSaving returns for the five-word store
            // burst starting at frame.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
            ctx.R13 = sp - 20u;
            // Opens 204 bytes of locals. [sp] holds the end position from R2 and [sp+4] the
            // current handler byte. sp+8 to sp+40 hold saved positions, call addresses and flags,
            // and sp+44 to sp+200 are output slots for the operand decoders.
            ctx.R13 = ctx.R13 - 204u;
            // R4 keeps the first argument and R5 the second for the whole routine. No later block
            // reassigns either one before the epilogue, so every handler can rely on them after
            // any call.
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R1;
            // Saves the third argument. The handlers at L0201A4E6 and L0201A52A compare it with
            // the current position to decide whether the routine returns.
            Memory.Write32(ctx.R13, ctx.R2);
L0201A106:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A100U, 3, true);
            Recomp.NoteBlock(ctx, 0X0201A106U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0X0201A106U);
            }
            // Loads the stream position from offset 8 of the state in R5. A nonzero value goes
            // straight to the byte decoder at L0201A132, and zero falls into the refill calls
            // below.
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                // Taking this branch skips the refill entirely. Only a zero position runs
                // FUN_0201AC9C and the calls that follow it.
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A132U, true);
                goto L0201A132;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A100U, 4, true);
            ctx.R0 = ctx.R4;
            // Adding zero is a flag-setting move: R1 gets R5 unchanged, N and Z follow R5, and C
            // and V always come out false. FUN_0201AC9C is therefore called with the structure in
            // R0 and the stream state in R1.
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            // bl 0x0201AC9C
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201AC9CU, true);
            ctx.R14 = 0X0201A115U;
            Recomp.PushActiveCall(0X0201A114U);
            Funcs.FUN_0201AC9C(ctx);
            Recomp.PopActiveCall();
            // PushActiveCall and PopActiveCall bracket the call with its return address. If the
            // callee started an unwind, TryResumeAt decides whether this frame is where execution
            // picks up again; when it is not, the routine returns at once and leaves the unwind to
            // its caller. Every call below follows the same pattern.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A114U))
            {
                return;
            }
L0201A114:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A100U, 3, true);
            // R0 is not reloaded, so whatever FUN_0201AC9C left in R0 becomes the first argument
            // of FUN_02019E94, with the stream state again in R1.
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            // bl 0x02019E94
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019E94U, true);
            ctx.R14 = 0X0201A11BU;
            Recomp.PushActiveCall(0X0201A11AU);
            Funcs.FUN_02019E94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A11AU))
            {
                return;
            }
L0201A11A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A100U, 3, true);
            // Reads the word at offset 4 of the stream state. Its compare with zero only decides
            // whether FUN_0201AA70 runs before FUN_0201ACE0.
            ctx.R0 = Loads.Word(ctx.R5 + 4u);
            lhs = ctx.R0;
            rhs = 0u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A124U, true);
            }
            else
            {
                // Only a zero word at R5+4 reaches this call, so R0 holds that zero when
                // FUN_0201AA70 starts.
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A120U, 2, true);
                // bl 0x0201AA70
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201AA70U, true);
                ctx.R14 = 0X0201A125U;
                Recomp.PushActiveCall(0X0201A124U);
                Funcs.FUN_0201AA70(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A124U))
                {
                    return;
                }
            }
L0201A124:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A120U, 4, true);
            // FUN_0201ACE0 gets the same two arguments as FUN_0201AC9C: the structure in R0 and
            // the stream state in R1.
            ctx.R0 = ctx.R4;
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            // bl 0x0201ACE0
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201ACE0U, true);
            ctx.R14 = 0X0201A12DU;
            Recomp.PushActiveCall(0X0201A12CU);
            Funcs.FUN_0201ACE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A12CU))
            {
                return;
            }
L0201A12C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A120U, 3, true);
            // Rechecks the position after the refill calls. While it stays zero the loop returns
            // to L0201A106, which reloads it, finds zero again and repeats every refill call.
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A106U, true);
                goto L0201A106;
            }
L0201A132:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A120U, 6, true);
            // The byte at the current position selects the handler. Its full value is kept at
            // [sp+4] because handlers test its bits 5 and 6 and the loop end tests bit 7, while
            // only the low five bits index the table.
            ctx.R1 = Memory.Read8(ctx.R0);
            // R6 is set to 31 here, and this routine does not change it again before L0201A18E or
            // L0201A51E. Both of those compute R6 - 32 to produce 0xFFFFFFFF.
            ctx.R6 = 31u;
            Memory.Write32(ctx.R13 + 4u, ctx.R1);
            ctx.R1 = ctx.R1 & ctx.R6;
            lhs = ctx.R1;
            rhs = 19u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // Unsigned lower-or-same test. Indexes 0 to 19 use the jump table; 20 to 31 skip it
            // and go to L0201A6D0, which only calls FUN_0201AA70 before the bit-7 check.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A140U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A120U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A6D0U, true);
                goto L0201A6D0;
            }
L0201A140:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A140U, 6, true);
            // Each table entry is a halfword offset. For index i the entry is read from 0x0201A146
            // + 2*i + 6, so index 0 reads 0x0201A14C and index 3 reads 0x0201A152. The jump lands
            // at 0x0201A14E plus the entry; for example an entry of 0x26 sends control to
            // 0x0201A174.
            lhs = ctx.R1;
            rhs = ctx.R1;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R1 = ctx.R1 + 0X0201A146U;
            ctx.R1 = Loads.Halfword(ctx.R1 + 6u);
            // Shifting left and then arithmetically right by 16 sign-extends the halfword, so an
            // entry above 0x7FFF becomes a negative offset. C comes out false because the shift
            // cleared the low 16 bits it is taken from.
            ctx.R1 = ctx.R1 << 16;
            result = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = (ctx.R1 & 32768u) != 0u;
            ctx.R1 = result;
            target = 0X0201A14EU + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
            // Bit 0 is cleared before matching. A computed target that is not one of the listed
            // handler labels throws SwitchError naming this routine.
            jumpPc = target & ~1u;
            switch (jumpPc)
            {
                case 0X0201A174U: goto L0201A174;
                case 0X0201A186U: goto L0201A186;
                case 0X0201A1BAU: goto L0201A1BA;
                case 0X0201A216U: goto L0201A216;
                case 0X0201A25CU: goto L0201A25C;
                case 0X0201A2B4U: goto L0201A2B4;
                case 0X0201A302U: goto L0201A302;
                case 0X0201A352U: goto L0201A352;
                case 0X0201A3C8U: goto L0201A3C8;
                case 0X0201A440U: goto L0201A440;
                case 0X0201A480U: goto L0201A480;
                case 0X0201A4E6U: goto L0201A4E6;
                case 0X0201A4FCU: goto L0201A4FC;
                case 0X0201A52AU: goto L0201A52A;
                case 0X0201A54EU: goto L0201A54E;
                case 0X0201A5C0U: goto L0201A5C0;
                case 0X0201A63AU: goto L0201A63A;
                case 0X0201A6C6U: goto L0201A6C6;
                case 0X0201A6D0U: goto L0201A6D0;
            }
            throw Recomp.SwitchError("FUN_0201A0FC", 0X0201A14AU, target);
L0201A174:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A160U, 4, true);
            // Handler that moves the position by a decoded amount. The operand starts right after
            // the handler byte, and the new position is the old one at R5+8 plus the value left in
            // the slot at sp+200.
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // FUN_02019DA0 is given the operand address in R0 and a slot address in R1. The code
            // after each call reads the slot as the decoded value and takes R0 as the position
            // just past the operand.
            ctx.R1 = ctx.R13 + 200u;
            // bl 0x02019DA0
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A17DU;
            Recomp.PushActiveCall(0X0201A17CU);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A17CU))
            {
                return;
            }
L0201A17C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A160U, 2, true) + CPUTiming.FetchCycles(0X0201A180U, 1, true);
            // The old position is reloaded from R5+8 rather than taken from R0, so the offset
            // counts from the handler byte itself. An offset of 0x10 from a handler at 0x02100000
            // gives 0x02100010.
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            ctx.R0 = Loads.Word(ctx.R13 + 200u);
            ctx.R0 = ctx.R1 + ctx.R0;
L0201A182:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A180U, 2, true);
            Recomp.NoteBlock(ctx, 0X0201A182U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0X0201A182U);
            }
            // Shared tail for handlers whose next position is in R0. It writes that position to
            // R5+8 and goes to the bit-7 check. Several handlers jump back here, so this block
            // also records itself and services due events.
            Memory.Write32(ctx.R5 + 8u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A6D4U, true);
            goto L0201A6D4;
L0201A186:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A180U, 4, true);
            // Handler that calls an address stored in the stream after one operand. The operand is
            // an offset from the base word at R4+24, and the call receives that address in R0 and
            // 0xFFFFFFFF in R1.
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // The slot at sp+196 receives the offset that is added to the base from R4+24 further
            // down.
            ctx.R1 = ctx.R13 + 196u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A18FU;
            Recomp.PushActiveCall(0X0201A18EU);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A18EU))
            {
                return;
            }
L0201A18E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A180U, 9, true) + CPUTiming.FetchCycles(0X0201A1A0U, 11, true);
            // R7 keeps the position past the operand across the indirect call. The position past
            // the four address bytes, R7 + 4, can then be stored afterwards.
            ctx.R7 = ctx.R0;
            // The four bytes at R7 form a little-endian word, lowest byte first. It is built from
            // single byte reads, so no alignment of the position is needed; bytes 01 23 45 67 give
            // 0x67452301.
            ctx.R2 = Memory.Read8(ctx.R7 + 3u);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 196u);
            ctx.R2 = ctx.R2 << 24;
            ctx.R12 = ctx.R2;
            ctx.R2 = Memory.Read8(ctx.R7 + 2u);
            // With R6 still 31 from L0201A132, R6 - 32 wraps to 0xFFFFFFFF, the value passed in
            // R1. R0 becomes the base at R4+24 plus the decoded offset, so base 0x02200000 with
            // offset 0x40 passes 0x02200040.
            ctx.R6 = ctx.R6 - 32u;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = ctx.R6;
            ctx.R6 = ctx.R2 << 16;
            ctx.R2 = Memory.Read8(ctx.R7 + 1u);
            ctx.R3 = Memory.Read8(ctx.R7);
            ctx.R2 = ctx.R2 << 8;
            ctx.R2 = ctx.R2 | ctx.R3;
            lhs = ctx.R6;
            rhs = 0u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R3 = result;
            ctx.R3 = ctx.R3 | ctx.R2;
            ctx.R2 = ctx.R12;
            result = ctx.R2 | ctx.R3;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R2 = result;
            // Indirect call: Recomp.LookupFunc resolves the assembled address, with its Thumb bit,
            // to a callable routine, and the Thumb bit also chooses the timing passed to
            // JumpCycles. No PushActiveCall surrounds it, but the same unwind check follows.
            target = ctx.R2;
            ctx.R14 = 0X0201A1B7U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A1B7U;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A1B6U))
            {
                return;
            }
L0201A1B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A1A0U, 2, true);
            // Skips the four address bytes and reuses the shared tail at L0201A182.
            ctx.R0 = ctx.R7 + 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A182U, true);
            goto L0201A182;
L0201A1BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A1A0U, 3, true) + CPUTiming.FetchCycles(0X0201A1C0U, 5, true);
            // Each handler reloads the handler byte from [sp+4], because the table lookup
            // overwrote R1.
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = 64u;
            ctx.R7 = ctx.R1;
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // The first FUN_02019DA0 call decodes the condition index into sp+188. The next
            // decodes the argument offset into sp+192, starting from the position the first one
            // returned in R0.
            ctx.R1 = ctx.R13 + 188u;
            // R7 keeps bit 6 alone, 64 or 0, and is tested at L0201A1D0, after both decoder calls.
            result = ctx.R7 & ctx.R2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A1CBU;
            Recomp.PushActiveCall(0X0201A1CAU);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A1CAU))
            {
                return;
            }
L0201A1CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A1C0U, 3, true);
            ctx.R1 = ctx.R13 + 192u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A1D1U;
            Recomp.PushActiveCall(0X0201A1D0U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A1D0U))
            {
                return;
            }
L0201A1D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A1C0U, 8, true) + CPUTiming.FetchCycles(0X0201A1E0U, 7, true);
            // R3 receives the little-endian call address and R6 the position after it. R6 is what
            // L0201A212 stores as the next position.
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R3 = ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R0;
            ctx.R6 = ctx.R2 + 4u;
            // Bit 6 set: the condition is the low byte of entry sp+188 in the word array at R4+28,
            // four bytes per entry, so index 2 reads R4+36. Bit 6 clear: it is the byte at offset
            // sp+188 from the base word at R4+24.
            ctx.Z = ctx.R7 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A1FCU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A1E0U, 7, true);
                ctx.R0 = Loads.Word(ctx.R13 + 188u);
                // Shifting left and then right by 24 keeps only bits 0 to 7, so 0x12345678 becomes
                // 0x78.
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R0 + 28u);
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A202U, true);
                goto L0201A202;
            }
L0201A1FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A1E0U, 2, true) + CPUTiming.FetchCycles(0X0201A200U, 1, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 188u);
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
L0201A202:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A200U, 2, true);
            // A zero condition skips the call and goes straight to storing the next position.
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A212U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A200U, 6, true);
                // The call gets the base at R4+24 plus the second operand in R0, 0xFFFFFFFF in R1
                // (the NOT of zero), and its target from R3.
                ctx.R1 = Loads.Word(ctx.R4 + 24u);
                ctx.R0 = Loads.Word(ctx.R13 + 192u);
                lhs = ctx.R1;
                rhs = ctx.R0;
                result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
                ctx.R1 = 0u;
                result = ~ctx.R1;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R1 = result;
                target = ctx.R3;
                ctx.R14 = 0X0201A213U;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                ctx.R14 = 0X0201A213U;
                Recomp.LookupFunc(target).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A212U))
                {
                    return;
                }
            }
L0201A212:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A200U, 2, true);
            Recomp.NoteBlock(ctx, 0X0201A212U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0X0201A212U);
            }
            // Shared tail for handlers whose next position is in R6. It stores R6 at R5+8 and
            // continues with the bit-7 check. As a target of backward jumps it also records itself
            // and services due events.
            Memory.Write32(ctx.R5 + 8u, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A6D4U, true);
            goto L0201A6D4;
L0201A216:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A200U, 5, true) + CPUTiming.FetchCycles(0X0201A220U, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = 32u;
            ctx.R7 = ctx.R1;
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 184u;
            // R7 keeps only bit 5, 32 or 0, for the source test made after the address has been
            // read.
            result = ctx.R7 & ctx.R2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A227U;
            Recomp.PushActiveCall(0X0201A226U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A226U))
            {
                return;
            }
L0201A226:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A220U, 13, true) + CPUTiming.FetchCycles(0X0201A240U, 2, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R3 = ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R0;
            ctx.R6 = ctx.R2 + 4u;
            lhs = ctx.R7;
            rhs = 0u;
            result = lhs - rhs;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // Bit 5 set: the argument is word sp+184 of the array at R4+28, so entry 3 is read
            // from R4+40. Bit 5 clear: it is the word at the base from R4+24 plus sp+184 bytes.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A24EU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A240U, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 184u);
                ctx.R0 = ctx.R0 << 2;
                lhs = ctx.R4;
                rhs = ctx.R0;
                result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
                ctx.R0 = Loads.Word(ctx.R0 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A254U, true);
                goto L0201A254;
            }
L0201A24E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A240U, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 184u);
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
L0201A254:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A240U, 3, true);
            // R1 is loaded as the NOT of zero, 0xFFFFFFFF, just before the call.
            ctx.R1 = 0u;
            result = ~ctx.R1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            target = ctx.R3;
            ctx.R14 = 0X0201A25BU;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A25BU;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A25AU))
            {
                return;
            }
L0201A25A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A240U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A212U, true);
            goto L0201A212;
L0201A25C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A240U, 2, true) + CPUTiming.FetchCycles(0X0201A260U, 2, true);
            // Handler that calls the stream address once per element of a strided block, last
            // element first. It decodes an offset with FUN_02019DA0, then a count and a stride
            // with FUN_02019E00.
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 172u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A265U;
            Recomp.PushActiveCall(0X0201A264U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A264U))
            {
                return;
            }
L0201A264:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A260U, 3, true);
            ctx.R1 = ctx.R13 + 176u;
            // bl 0x02019E00
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019E00U, true);
            ctx.R14 = 0X0201A26BU;
            Recomp.PushActiveCall(0X0201A26AU);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A26AU))
            {
                return;
            }
L0201A26A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A260U, 3, true);
            ctx.R1 = ctx.R13 + 180u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019E00U, true);
            ctx.R14 = 0X0201A271U;
            Recomp.PushActiveCall(0X0201A270U);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A270U))
            {
                return;
            }
L0201A270:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A260U, 8, true) + CPUTiming.FetchCycles(0X0201A280U, 15, true);
            // The call address is kept at sp+40 and the position after it at sp+16, because R2 and
            // R0 are reused on every pass of the loop below.
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R13 + 40u, ctx.R0);
            ctx.R0 = ctx.R2 + 4u;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            // R1 becomes the base word at R4+24 plus the offset from sp+172, the address of the
            // first element.
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 172u);
            ctx.R6 = Loads.Word(ctx.R13 + 176u);
            // R7 starts one stride past the last element: start plus count times stride. With a
            // start of 0x1000, a count of 3 and a stride of 8, R7 is 0x1018 and the calls receive
            // 0x1010, 0x1008 and 0x1000.
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 180u);
            result = ctx.R6 * ctx.R0;
            ctx.R0 = result;
            ctx.R7 = ctx.R1 + ctx.R0;
            // A count of zero skips the loop and makes no call.
            ctx.Z = ctx.R6 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A2B0U, true);
                goto L0201A2B0;
            }
L0201A29E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A280U, 1, true) + CPUTiming.FetchCycles(0X0201A2A0U, 6, true);
            // This block is the head of a loop that may run many times, so it records itself and
            // services due events on every pass.
            Recomp.NoteBlock(ctx, 0X0201A29EU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0X0201A29EU);
            }
            // Each pass steps R7 down by the stride, reloaded from sp+180 because no register
            // keeps it across the calls, and passes R7 in R0 with 0xFFFFFFFF in R1.
            ctx.R0 = Loads.Word(ctx.R13 + 180u);
            ctx.R1 = 0u;
            ctx.R7 = ctx.R7 - ctx.R0;
            ctx.R2 = Loads.Word(ctx.R13 + 40u);
            lhs = ctx.R7;
            rhs = 0u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = ~ctx.R1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            target = ctx.R2;
            ctx.R14 = 0X0201A2ADU;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A2ADU;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A2ACU))
            {
                return;
            }
L0201A2AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A2A0U, 2, true);
            // R6 is the countdown. When it reaches zero the loop ends, and the position saved at
            // sp+16 is handed to the shared tail at L0201A182.
            result = ctx.R6 - 1u;
            ctx.Z = result == 0u;
            ctx.R6 = result;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A29EU, true);
                goto L0201A29E;
            }
L0201A2B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A2A0U, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A182U, true);
            goto L0201A182;
L0201A2B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A2A0U, 6, true) + CPUTiming.FetchCycles(0X0201A2C0U, 2, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = 32u;
            ctx.R7 = ctx.R1;
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 164u;
            result = ctx.R7 & ctx.R2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A2C5U;
            Recomp.PushActiveCall(0X0201A2C4U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A2C4U))
            {
                return;
            }
L0201A2C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A2C0U, 3, true);
            // The second decoded operand, in sp+168, is added to the selected value just before
            // the call.
            ctx.R1 = ctx.R13 + 168u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A2CBU;
            Recomp.PushActiveCall(0X0201A2CAU);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A2CAU))
            {
                return;
            }
L0201A2CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A2C0U, 11, true) + CPUTiming.FetchCycles(0X0201A2E0U, 4, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R3 = ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R0;
            ctx.R6 = ctx.R2 + 4u;
            ctx.Z = ctx.R7 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A2F2U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A2E0U, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 164u);
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R1 = Loads.Word(ctx.R0 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A2F8U, true);
                goto L0201A2F8;
            }
L0201A2F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A2E0U, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 164u);
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
L0201A2F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A2E0U, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 168u);
            lhs = ctx.R1;
            rhs = ctx.R0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // R1 is cleared rather than set to 0xFFFFFFFF. Apart from the slots used, this is the
            // only difference from the handler at L0201A302.
            result = 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            target = ctx.R3;
            ctx.R14 = 0X0201A301U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A301U;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A300U))
            {
                return;
            }
L0201A300:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A300U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A212U, true);
            goto L0201A212;
L0201A302:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A300U, 8, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = 32u;
            ctx.R7 = ctx.R1;
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 156u;
            result = ctx.R7 & ctx.R2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A313U;
            Recomp.PushActiveCall(0X0201A312U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A312U))
            {
                return;
            }
L0201A312:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A300U, 3, true);
            ctx.R1 = ctx.R13 + 160u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A319U;
            Recomp.PushActiveCall(0X0201A318U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A318U))
            {
                return;
            }
L0201A318:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A300U, 4, true) + CPUTiming.FetchCycles(0X0201A320U, 11, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R3 = ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R0;
            ctx.R6 = ctx.R2 + 4u;
            ctx.Z = ctx.R7 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A340U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A320U, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 156u);
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R1 = Loads.Word(ctx.R0 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A346U, true);
                goto L0201A346;
            }
L0201A340:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A340U, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 156u);
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
L0201A346:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A340U, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 160u);
            lhs = ctx.R1;
            rhs = ctx.R0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = 0u;
            result = ~ctx.R1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            target = ctx.R3;
            ctx.R14 = 0X0201A351U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A351U;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A350U))
            {
                return;
            }
L0201A350:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A340U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A212U, true);
            goto L0201A212;
L0201A352:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A340U, 7, true) + CPUTiming.FetchCycles(0X0201A360U, 1, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = 32u;
            ctx.R7 = ctx.R1;
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 144u;
            result = ctx.R7 & ctx.R2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A363U;
            Recomp.PushActiveCall(0X0201A362U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A362U))
            {
                return;
            }
L0201A362:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A360U, 3, true);
            ctx.R1 = ctx.R13 + 148u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A369U;
            Recomp.PushActiveCall(0X0201A368U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A368U))
            {
                return;
            }
L0201A368:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A360U, 3, true);
            // Three operands are decoded in a row into sp+144, sp+148 and sp+152, each starting
            // where the previous one ended.
            ctx.R1 = ctx.R13 + 152u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A36FU;
            Recomp.PushActiveCall(0X0201A36EU);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A36EU))
            {
                return;
            }
L0201A36E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A360U, 9, true) + CPUTiming.FetchCycles(0X0201A380U, 8, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R3 = ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R0;
            // Bit 6 is read again from the saved handler byte at [sp+4], while R7 still holds bit
            // 5 for the value source.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = 64u;
            ctx.R6 = ctx.R2 + 4u;
            result = ctx.R0 & ctx.R1;
            ctx.Z = result == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A39EU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A380U, 7, true);
                ctx.R0 = Loads.Word(ctx.R13 + 144u);
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R0 + 28u);
                // Bits 0 to 15 are sign-extended, so a stored 0xFFFE counts as -2 and still makes
                // the condition nonzero. Only an all-zero low halfword skips the call.
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A3A4U, true);
                goto L0201A3A4;
            }
L0201A39E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A380U, 1, true) + CPUTiming.FetchCycles(0X0201A3A0U, 2, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 144u);
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
L0201A3A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A3A0U, 2, true);
            // A zero halfword jumps to L0201A3C6, which goes to the shared tail without a call.
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A3C6U, true);
                goto L0201A3C6;
            }
            // Only a nonzero condition reaches this point, where bit 5 picks the source of the
            // word for index sp+148.
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A3A0U, 2, true);
            ctx.Z = ctx.R7 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A3B6U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A3A0U, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 148u);
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R1 = Loads.Word(ctx.R0 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A3BCU, true);
                goto L0201A3BC;
            }
L0201A3B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A3A0U, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 148u);
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
L0201A3BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A3A0U, 2, true) + CPUTiming.FetchCycles(0X0201A3C0U, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 152u);
            lhs = ctx.R1;
            rhs = ctx.R0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = 0u;
            result = ~ctx.R1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            target = ctx.R3;
            ctx.R14 = 0X0201A3C7U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A3C7U;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A3C6U))
            {
                return;
            }
L0201A3C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A3C0U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A212U, true);
            goto L0201A212;
L0201A3C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A3C0U, 8, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = 32u;
            ctx.R7 = ctx.R1;
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 128u;
            result = ctx.R7 & ctx.R2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A3D9U;
            Recomp.PushActiveCall(0X0201A3D8U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A3D8U))
            {
                return;
            }
L0201A3D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A3C0U, 3, true);
            ctx.R1 = ctx.R13 + 132u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A3DFU;
            Recomp.PushActiveCall(0X0201A3DEU);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A3DEU))
            {
                return;
            }
L0201A3DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A3C0U, 1, true) + CPUTiming.FetchCycles(0X0201A3E0U, 2, true);
            ctx.R1 = ctx.R13 + 136u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019E00U, true);
            ctx.R14 = 0X0201A3E5U;
            Recomp.PushActiveCall(0X0201A3E4U);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A3E4U))
            {
                return;
            }
L0201A3E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A3E0U, 3, true);
            ctx.R1 = ctx.R13 + 140u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019E00U, true);
            ctx.R14 = 0X0201A3EBU;
            Recomp.PushActiveCall(0X0201A3EAU);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A3EAU))
            {
                return;
            }
L0201A3EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A3E0U, 11, true) + CPUTiming.FetchCycles(0X0201A400U, 5, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R1;
            // The call address is kept at sp+36 and the following position at sp+12 for use during
            // and after the loop.
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            ctx.R0 = ctx.R2 + 4u;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.Z = ctx.R7 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A414U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A400U, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 128u);
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R1 = Loads.Word(ctx.R0 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A41AU, true);
                goto L0201A41A;
            }
L0201A414:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A400U, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 128u);
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
L0201A41A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A400U, 3, true) + CPUTiming.FetchCycles(0X0201A420U, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 132u);
            // R6 becomes value + offset + count * stride, one stride past the last element, and R7
            // holds the count from sp+136.
            ctx.R6 = ctx.R1 + ctx.R0;
            ctx.R7 = Loads.Word(ctx.R13 + 136u);
            ctx.R0 = Loads.Word(ctx.R13 + 140u);
            result = ctx.R7 * ctx.R0;
            ctx.R0 = result;
            ctx.R6 = ctx.R6 + ctx.R0;
            // A count of zero goes directly to L0201A43C and makes no call.
            ctx.Z = ctx.R7 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A43CU, true);
                goto L0201A43C;
            }
L0201A42A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A420U, 7, true);
            Recomp.NoteBlock(ctx, 0X0201A42AU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0X0201A42AU);
            }
            ctx.R0 = Loads.Word(ctx.R13 + 140u);
            ctx.R1 = 0u;
            // Each pass moves R6 down by the stride from sp+140 and calls the address from sp+36
            // with R6 in R0 and 0xFFFFFFFF in R1.
            ctx.R6 = ctx.R6 - ctx.R0;
            ctx.R2 = Loads.Word(ctx.R13 + 36u);
            lhs = ctx.R6;
            rhs = 0u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = ~ctx.R1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            target = ctx.R2;
            ctx.R14 = 0X0201A439U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A439U;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A438U))
            {
                return;
            }
L0201A438:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A420U, 2, true);
            // R7 is decremented after each call. At zero, the position saved at sp+12 goes to the
            // shared tail.
            result = ctx.R7 - 1u;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A42AU, true);
                goto L0201A42A;
            }
L0201A43C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A420U, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A182U, true);
            goto L0201A182;
L0201A440:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A440U, 8, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = 32u;
            ctx.R7 = ctx.R1;
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 124u;
            result = ctx.R7 & ctx.R2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A451U;
            Recomp.PushActiveCall(0X0201A450U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A450U))
            {
                return;
            }
L0201A450:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A440U, 8, true) + CPUTiming.FetchCycles(0X0201A460U, 6, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R6 = ctx.R2 + 4u;
            lhs = ctx.R7;
            rhs = 0u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A476U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A460U, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 124u);
                ctx.R0 = ctx.R0 << 2;
                lhs = ctx.R4;
                rhs = ctx.R0;
                result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
                ctx.R0 = Loads.Word(ctx.R0 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A47CU, true);
                goto L0201A47C;
            }
L0201A476:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A460U, 3, true);
            ctx.R2 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 124u);
            ctx.R0 = Loads.Word(ctx.R2 + ctx.R0);
L0201A47C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A460U, 1, true);
            // target is taken from R1. R0 already holds the selected word.
            target = ctx.R1;
            ctx.R14 = 0X0201A47FU;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A47FU;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A47EU))
            {
                return;
            }
L0201A47E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A460U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A212U, true);
            goto L0201A212;
L0201A480:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A480U, 8, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = 32u;
            ctx.R7 = ctx.R1;
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 116u;
            result = ctx.R7 & ctx.R2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A491U;
            Recomp.PushActiveCall(0X0201A490U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A490U))
            {
                return;
            }
L0201A490:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A480U, 3, true);
            ctx.R1 = ctx.R13 + 120u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A497U;
            Recomp.PushActiveCall(0X0201A496U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A496U))
            {
                return;
            }
L0201A496:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A480U, 5, true) + CPUTiming.FetchCycles(0X0201A4A0U, 11, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R6 = ctx.R2 + 4u;
            // Bit 6 comes from the saved handler byte at [sp+4]; bit 5 is still in R7 from the
            // start of the handler.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = 64u;
            result = ctx.R0 & ctx.R2;
            ctx.Z = result == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A4C4U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4A0U, 5, true) + CPUTiming.FetchCycles(0X0201A4C0U, 2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 116u);
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R0 + 28u);
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A4CAU, true);
                goto L0201A4CA;
            }
L0201A4C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4C0U, 3, true);
            ctx.R2 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 116u);
            ctx.R0 = Memory.Read8(ctx.R2 + ctx.R0);
L0201A4CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4C0U, 2, true);
            // A zero condition byte jumps to L0201A4E4 and skips the call.
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A4E4U, true);
                goto L0201A4E4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4C0U, 2, true);
            lhs = ctx.R7;
            rhs = 0u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A4DCU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4C0U, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 120u);
                ctx.R0 = ctx.R0 << 2;
                lhs = ctx.R4;
                rhs = ctx.R0;
                result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
                ctx.R0 = Loads.Word(ctx.R0 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A4E2U, true);
                goto L0201A4E2;
            }
L0201A4DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4C0U, 2, true) + CPUTiming.FetchCycles(0X0201A4E0U, 1, true);
            ctx.R2 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 120u);
            ctx.R0 = Loads.Word(ctx.R2 + ctx.R0);
L0201A4E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4E0U, 1, true);
            target = ctx.R1;
            ctx.R14 = 0X0201A4E5U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A4E5U;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A4E4U))
            {
                return;
            }
L0201A4E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4E0U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A212U, true);
            goto L0201A212;
L0201A4E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4E0U, 3, true);
            ctx.R1 = Loads.Word(ctx.R13);
            lhs = ctx.R1;
            rhs = ctx.R0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A530U, true);
                goto L0201A530;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4E0U, 4, true);
            // The five skipped bytes include the handler byte, so for a handler at 0x02100000
            // decoding starts at 0x02100005.
            lhs = ctx.R0;
            rhs = 5u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 108u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019E00U, true);
            ctx.R14 = 0X0201A4F5U;
            Recomp.PushActiveCall(0X0201A4F4U);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A4F4U))
            {
                return;
            }
L0201A4F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4E0U, 3, true);
            ctx.R1 = ctx.R13 + 112u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A4FBU;
            Recomp.PushActiveCall(0X0201A4FAU);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A4FAU))
            {
                return;
            }
L0201A4FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4E0U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A182U, true);
            goto L0201A182;
L0201A4FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A4E0U, 2, true) + CPUTiming.FetchCycles(0X0201A500U, 2, true);
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 104u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A505U;
            Recomp.PushActiveCall(0X0201A504U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A504U))
            {
                return;
            }
L0201A504:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A500U, 7, true);
            // R7 keeps the position after the operand. L0201A526 stores it at R5+8 on every path
            // out of this handler.
            ctx.R7 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 104u);
            ctx.R0 = ctx.R1 + ctx.R0;
            // The record's word at +8 is both the zero test and the later call target.
            ctx.R2 = Loads.Word(ctx.R0 + 8u);
            ctx.Z = ctx.R2 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A526U, true);
                goto L0201A526;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A500U, 4, true);
            ctx.R1 = Loads.Word(ctx.R0);
            // Compares the record's first word with the word at R4+4.
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            result = ctx.R0 - ctx.R1;
            ctx.Z = result == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A51EU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A500U, 2, true);
                // When the two words are equal, the +8 word is stored at R4+8 and the call is
                // skipped.
                Memory.Write32(ctx.R4 + 8u, ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A526U, true);
                goto L0201A526;
            }
L0201A51E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A500U, 1, true) + CPUTiming.FetchCycles(0X0201A520U, 3, true);
            // R6 is still 31 from L0201A132, so R6 - 32 wraps to 0xFFFFFFFF for R1. The add of
            // zero only copies it and sets flags.
            ctx.R6 = ctx.R6 - 32u;
            ctx.R0 = ctx.R1;
            lhs = ctx.R6;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            target = ctx.R2;
            ctx.R14 = 0X0201A527U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A527U;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A526U))
            {
                return;
            }
L0201A526:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A520U, 2, true);
            // Stores the saved position at R5+8 and joins the bit-7 check.
            Memory.Write32(ctx.R5 + 8u, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A6D4U, true);
            goto L0201A6D4;
L0201A52A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A520U, 3, true);
            ctx.R1 = Loads.Word(ctx.R13);
            lhs = ctx.R1;
            rhs = ctx.R0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A532U, true);
                goto L0201A532;
            }
// Reached only when the handler byte sits exactly at the end position. It leaves the loop for the
// epilogue and skips the bit-7 check.
L0201A530:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A520U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A6E4U, true);
            goto L0201A6E4;
L0201A532:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A520U, 4, true);
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 92u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019E00U, true);
            ctx.R14 = 0X0201A53BU;
            Recomp.PushActiveCall(0X0201A53AU);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A53AU))
            {
                return;
            }
L0201A53A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A520U, 3, true);
            ctx.R1 = ctx.R13 + 96u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019E00U, true);
            ctx.R14 = 0X0201A541U;
            Recomp.PushActiveCall(0X0201A540U);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A540U))
            {
                return;
            }
L0201A540:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A540U, 3, true);
            ctx.R1 = ctx.R13 + 100u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A547U;
            Recomp.PushActiveCall(0X0201A546U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A546U))
            {
                return;
            }
L0201A546:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A540U, 4, true);
            // The new position is the decoder's result plus four bytes for each unit of the first
            // operand, so a value of 3 skips 12 bytes.
            ctx.R1 = Loads.Word(ctx.R13 + 92u);
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A182U, true);
            goto L0201A182;
L0201A54E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A540U, 8, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = 32u;
            ctx.R1 = ctx.R1 & ctx.R2;
            Memory.Write32(ctx.R13 + 32u, ctx.R1);
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 76u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A55FU;
            Recomp.PushActiveCall(0X0201A55EU);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A55EU))
            {
                return;
            }
L0201A55E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A540U, 1, true) + CPUTiming.FetchCycles(0X0201A560U, 2, true);
            ctx.R1 = ctx.R13 + 80u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A565U;
            Recomp.PushActiveCall(0X0201A564U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A564U))
            {
                return;
            }
L0201A564:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A560U, 14, true) + CPUTiming.FetchCycles(0X0201A580U, 2, true);
            // The four bytes right after the second operand form the inline word for R1, built
            // little-endian in R7. The third operand is decoded from the position after them.
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R7 = ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R7 = ctx.R7 | ctx.R0;
            lhs = ctx.R2;
            rhs = 4u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 84u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A585U;
            Recomp.PushActiveCall(0X0201A584U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A584U))
            {
                return;
            }
L0201A584:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A580U, 14, true) + CPUTiming.FetchCycles(0X0201A5A0U, 2, true);
            // After the third operand come the four bytes of the call address, assembled in R3,
            // and R6 takes the position past them for L0201A212.
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R3 = ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R0;
            // The saved bit 5 from sp+32 chooses the source for index sp+76: the word array at
            // R4+28 or the base at R4+24.
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            ctx.R6 = ctx.R2 + 4u;
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A5AEU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A5A0U, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 76u);
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R1 = Loads.Word(ctx.R0 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A5B4U, true);
                goto L0201A5B4;
            }
L0201A5AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A5A0U, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 76u);
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
L0201A5B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A5A0U, 5, true);
            // Final arguments: R0 is the selected value plus sp+80, and R1 is the inline word plus
            // sp+84. An inline word 0x100 and an operand 8 give 0x108 in R1.
            ctx.R0 = Loads.Word(ctx.R13 + 80u);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R13 + 84u);
            lhs = ctx.R7;
            rhs = ctx.R1;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            target = ctx.R3;
            ctx.R14 = 0X0201A5BFU;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A5BFU;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A5BEU))
            {
                return;
            }
L0201A5BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A5A0U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A212U, true);
            goto L0201A212;
L0201A5C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A5C0U, 8, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            // R6 holds the mask 32 here and is reused to mask the second flag byte. Later it is
            // replaced by the position after the call address.
            ctx.R6 = 32u;
            ctx.R7 = ctx.R1;
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 60u;
            result = ctx.R7 & ctx.R6;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A5D1U;
            Recomp.PushActiveCall(0X0201A5D0U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A5D0U))
            {
                return;
            }
L0201A5D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A5C0U, 3, true);
            ctx.R1 = ctx.R13 + 68u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A5D7U;
            Recomp.PushActiveCall(0X0201A5D6U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A5D6U))
            {
                return;
            }
L0201A5D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A5C0U, 5, true) + CPUTiming.FetchCycles(0X0201A5E0U, 2, true);
            // The byte after the first two operands is a second flag byte. Its bit 5 is saved at
            // sp+28, and decoding resumes at the byte after it.
            ctx.R1 = Memory.Read8(ctx.R0);
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = ctx.R1 & ctx.R6;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            Memory.Write32(ctx.R13 + 28u, ctx.R1);
            ctx.R1 = ctx.R13 + 64u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A5E5U;
            Recomp.PushActiveCall(0X0201A5E4U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A5E4U))
            {
                return;
            }
L0201A5E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A5E0U, 3, true);
            ctx.R1 = ctx.R13 + 72u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A5EBU;
            Recomp.PushActiveCall(0X0201A5EAU);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A5EAU))
            {
                return;
            }
L0201A5EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A5E0U, 11, true) + CPUTiming.FetchCycles(0X0201A600U, 4, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R3 = ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R0;
            ctx.R6 = ctx.R2 + 4u;
            // R7, bit 5 of the handler byte, chooses the source for index sp+60.
            ctx.Z = ctx.R7 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A612U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A600U, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 60u);
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R0 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A618U, true);
                goto L0201A618;
            }
L0201A612:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A600U, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
L0201A618:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A600U, 3, true);
            // The flag at sp+28 chooses the source for index sp+64 in the same way.
            ctx.R1 = Loads.Word(ctx.R13 + 28u);
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A628U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A600U, 1, true) + CPUTiming.FetchCycles(0X0201A620U, 4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 64u);
                ctx.R1 = ctx.R1 << 2;
                ctx.R1 = ctx.R4 + ctx.R1;
                ctx.R1 = Loads.Word(ctx.R1 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A62EU, true);
                goto L0201A62E;
            }
L0201A628:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A620U, 3, true);
            ctx.R2 = Loads.Word(ctx.R4 + 24u);
            ctx.R1 = Loads.Word(ctx.R13 + 64u);
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
L0201A62E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A620U, 5, true);
            ctx.R2 = Loads.Word(ctx.R13 + 68u);
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R2 = Loads.Word(ctx.R13 + 72u);
            lhs = ctx.R1;
            rhs = ctx.R2;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            target = ctx.R3;
            ctx.R14 = 0X0201A639U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A639U;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A638U))
            {
                return;
            }
L0201A638:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A620U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A212U, true);
            goto L0201A212;
L0201A63A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A620U, 3, true) + CPUTiming.FetchCycles(0X0201A640U, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R6 = 32u;
            ctx.R7 = ctx.R1;
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 48u;
            result = ctx.R7 & ctx.R6;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A64BU;
            Recomp.PushActiveCall(0X0201A64AU);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A64AU))
            {
                return;
            }
L0201A64A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A640U, 7, true);
            ctx.R1 = Memory.Read8(ctx.R0);
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = ctx.R1 & ctx.R6;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            // The inner flag's bit 5 is kept at sp+20 for the second selection.
            Memory.Write32(ctx.R13 + 20u, ctx.R1);
            ctx.R1 = ctx.R13 + 52u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A659U;
            Recomp.PushActiveCall(0X0201A658U);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A658U))
            {
                return;
            }
L0201A658:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A640U, 3, true);
            ctx.R1 = ctx.R13 + 56u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019E00U, true);
            ctx.R14 = 0X0201A65FU;
            Recomp.PushActiveCall(0X0201A65EU);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A65EU))
            {
                return;
            }
L0201A65E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A640U, 1, true) + CPUTiming.FetchCycles(0X0201A660U, 15, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R2 + 3u);
            ctx.R3 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = Memory.Read8(ctx.R2);
            ctx.R1 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R2 + 2u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R3 = ctx.R3 | ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R1;
            // The call address goes to sp+24 and the following position to sp+8. The loop and the
            // tail read them back from there.
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = ctx.R2 + 4u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.Z = ctx.R7 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A688U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A660U, 1, true) + CPUTiming.FetchCycles(0X0201A680U, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 48u);
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                // R6 takes the first selected value, so here R6 is not the position; the position
                // is kept in sp+8.
                ctx.R6 = Loads.Word(ctx.R0 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A68EU, true);
                goto L0201A68E;
            }
L0201A688:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A680U, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 48u);
            ctx.R6 = Loads.Word(ctx.R1 + ctx.R0);
L0201A68E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A680U, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A69EU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A680U, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 52u);
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R0 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A6A4U, true);
                goto L0201A6A4;
            }
L0201A69E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A680U, 1, true) + CPUTiming.FetchCycles(0X0201A6A0U, 2, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
L0201A6A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A6A0U, 4, true);
            // R6 becomes the first value plus the second value. FUN_020187F4 is called with the
            // second value in R0 and the step from sp+56 in R1.
            ctx.R1 = Loads.Word(ctx.R13 + 56u);
            lhs = ctx.R6;
            rhs = ctx.R0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R6 = result;
            // bl 0x020187F4
            Scheduler.Cycles += CPUTiming.JumpCycles(0X020187F4U, false);
            ctx.R14 = 0X0201A6ADU;
            Recomp.PushActiveCall(0X0201A6ACU);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A6ACU))
            {
                return;
            }
L0201A6AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A6A0U, 2, true);
            // The R0 result of FUN_020187F4 becomes the number of calls in R7, and zero skips the
            // loop.
            result = ctx.R0;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A6C2U, true);
                goto L0201A6C2;
            }
L0201A6B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A6A0U, 7, true);
            Recomp.NoteBlock(ctx, 0X0201A6B0U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0X0201A6B0U);
            }
            // Each pass moves R6 down by the step and calls the address from sp+24 with R6 in R0
            // and 0xFFFFFFFF in R1. With a start sum of 0x40, a step of 0x10 and a count of 2, the
            // calls receive 0x30 and 0x20.
            ctx.R0 = Loads.Word(ctx.R13 + 56u);
            ctx.R1 = 0u;
            ctx.R6 = ctx.R6 - ctx.R0;
            ctx.R2 = Loads.Word(ctx.R13 + 24u);
            lhs = ctx.R6;
            rhs = 0u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = ~ctx.R1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            target = ctx.R2;
            ctx.R14 = 0X0201A6BFU;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0X0201A6BFU;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A6BEU))
            {
                return;
            }
L0201A6BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A6A0U, 1, true) + CPUTiming.FetchCycles(0X0201A6C0U, 1, true);
            // R7 counts down after each call, and the loop repeats while it is nonzero.
            result = ctx.R7 - 1u;
            ctx.Z = result == 0u;
            ctx.R7 = result;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A6B0U, true);
                goto L0201A6B0;
            }
L0201A6C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A6C0U, 2, true);
            // Restores the position past the call address for the shared tail at L0201A182.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A182U, true);
            goto L0201A182;
L0201A6C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A6C0U, 4, true);
            lhs = ctx.R0;
            rhs = 1u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 44u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0X02019DA0U, true);
            ctx.R14 = 0X0201A6CFU;
            Recomp.PushActiveCall(0X0201A6CEU);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A6CEU))
            {
                return;
            }
L0201A6CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A6C0U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A182U, true);
            goto L0201A182;
L0201A6D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A6C0U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201AA70U, true);
            ctx.R14 = 0X0201A6D5U;
            Recomp.PushActiveCall(0X0201A6D4U);
            Funcs.FUN_0201AA70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0201A6D4U))
            {
                return;
            }
L0201A6D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A6C0U, 4, true);
            // Bit 7 of the saved handler byte decides what happens next. If it is clear, the loop
            // reads the next byte from the position already stored; if it is set, the position is
            // zeroed so that the next pass runs the refill calls first.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = 128u;
            result = ctx.R0 & ctx.R1;
            ctx.Z = result == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A6DEU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A6C0U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A106U, true);
                goto L0201A106;
            }
L0201A6DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0X0201A6C0U, 1, true) + CPUTiming.FetchCycles(0X0201A6E0U, 2, true);
            // Writing zero at R5+8 sends the next pass of L0201A106 into the refill branch.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R5 + 8u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0X0201A106U, true);
            goto L0201A106;
L0201A6E4:
            // add sp, sp, #0xcc; pop {r4-r7, pc}
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0X0201A6E0U, 2, true);
            // Releases the 204 bytes of locals, then reloads R4 to R7 and the saved link register
            // from the five words the prologue wrote.
            ctx.R13 = ctx.R13 + 204u;
            sp = ctx.R13;
            frame = sp;
            ctx.R4 = Memory.Read32(frame);
            ctx.R5 = Memory.Read32(frame + 4u);
            ctx.R6 = Memory.Read32(frame + 8u);
            ctx.R7 = Memory.Read32(frame + 12u);
            returnTarget = Memory.Read32(frame + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
            ctx.R13 = sp + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
            // A return target equal to the caller's return address recorded at entry is a plain
            // return, and only the CPSR update remains.
            if ((returnTarget & ~1u) == _entry_pc)
            {
                goto ReturnToCaller;
            }
            // Otherwise, a popped address that matches a label inside this routine resumes there.
            jumpPc = returnTarget & ~1u;
            switch (jumpPc)
            {
                case 0X0201A106U: goto L0201A106;
                case 0X0201A124U: goto L0201A124;
                case 0X0201A132U: goto L0201A132;
                case 0X0201A140U: goto L0201A140;
                case 0X0201A174U: goto L0201A174;
                case 0X0201A182U: goto L0201A182;
                case 0X0201A186U: goto L0201A186;
                case 0X0201A1B6U: goto L0201A1B6;
                case 0X0201A1BAU: goto L0201A1BA;
                case 0X0201A1FCU: goto L0201A1FC;
                case 0X0201A202U: goto L0201A202;
                case 0X0201A212U: goto L0201A212;
                case 0X0201A216U: goto L0201A216;
                case 0X0201A24EU: goto L0201A24E;
                case 0X0201A254U: goto L0201A254;
                case 0X0201A25AU: goto L0201A25A;
                case 0X0201A25CU: goto L0201A25C;
                case 0X0201A29EU: goto L0201A29E;
                case 0X0201A2ACU: goto L0201A2AC;
                case 0X0201A2B0U: goto L0201A2B0;
                case 0X0201A2B4U: goto L0201A2B4;
                case 0X0201A2F2U: goto L0201A2F2;
                case 0X0201A2F8U: goto L0201A2F8;
                case 0X0201A300U: goto L0201A300;
                case 0X0201A302U: goto L0201A302;
                case 0X0201A340U: goto L0201A340;
                case 0X0201A346U: goto L0201A346;
                case 0X0201A350U: goto L0201A350;
                case 0X0201A352U: goto L0201A352;
                case 0X0201A39EU: goto L0201A39E;
                case 0X0201A3A4U: goto L0201A3A4;
                case 0X0201A3B6U: goto L0201A3B6;
                case 0X0201A3BCU: goto L0201A3BC;
                case 0X0201A3C6U: goto L0201A3C6;
                case 0X0201A3C8U: goto L0201A3C8;
                case 0X0201A414U: goto L0201A414;
                case 0X0201A41AU: goto L0201A41A;
                case 0X0201A42AU: goto L0201A42A;
                case 0X0201A438U: goto L0201A438;
                case 0X0201A43CU: goto L0201A43C;
                case 0X0201A440U: goto L0201A440;
                case 0X0201A476U: goto L0201A476;
                case 0X0201A47CU: goto L0201A47C;
                case 0X0201A47EU: goto L0201A47E;
                case 0X0201A480U: goto L0201A480;
                case 0X0201A4C4U: goto L0201A4C4;
                case 0X0201A4CAU: goto L0201A4CA;
                case 0X0201A4DCU: goto L0201A4DC;
                case 0X0201A4E2U: goto L0201A4E2;
                case 0X0201A4E4U: goto L0201A4E4;
                case 0X0201A4E6U: goto L0201A4E6;
                case 0X0201A4FCU: goto L0201A4FC;
                case 0X0201A51EU: goto L0201A51E;
                case 0X0201A526U: goto L0201A526;
                case 0X0201A52AU: goto L0201A52A;
                case 0X0201A530U: goto L0201A530;
                case 0X0201A532U: goto L0201A532;
                case 0X0201A54EU: goto L0201A54E;
                case 0X0201A5AEU: goto L0201A5AE;
                case 0X0201A5B4U: goto L0201A5B4;
                case 0X0201A5BEU: goto L0201A5BE;
                case 0X0201A5C0U: goto L0201A5C0;
                case 0X0201A612U: goto L0201A612;
                case 0X0201A618U: goto L0201A618;
                case 0X0201A628U: goto L0201A628;
                case 0X0201A62EU: goto L0201A62E;
                case 0X0201A638U: goto L0201A638;
                case 0X0201A63AU: goto L0201A63A;
                case 0X0201A688U: goto L0201A688;
                case 0X0201A68EU: goto L0201A68E;
                case 0X0201A69EU: goto L0201A69E;
                case 0X0201A6A4U: goto L0201A6A4;
                case 0X0201A6B0U: goto L0201A6B0;
                case 0X0201A6BEU: goto L0201A6BE;
                case 0X0201A6C2U: goto L0201A6C2;
                case 0X0201A6C6U: goto L0201A6C6;
                case 0X0201A6D0U: goto L0201A6D0;
                case 0X0201A6D4U: goto L0201A6D4;
                case 0X0201A6DEU: goto L0201A6DE;
                case 0X0201A6E4U: goto L0201A6E4;
            }
            // Any other address within 0x0201A0FE up to but not including 0x0201A6E8 (0x0201A0FE +
            // 1514) has no label and throws JumpError. The unsigned subtraction makes addresses
            // below the start wrap to large values, so they fail this test.
            if ((returnTarget & ~1u) - 0X0201A0FEU < 1514u)
            {
                throw Recomp.JumpError("FUN_0201A0FC", 0X0201A6E6U, returnTarget);
            }
            // An address outside the routine is handed to Recomp.IndirectJump, and TailJump then
            // receives the current link register and the entry return address before the CPSR
            // update.
            callerReturn = ctx.R14;
            Recomp.IndirectJump(ctx, returnTarget);
            Recomp.TailJump(ctx, callerReturn, _entry_pc);
// Sets CPSR bit 5, the Thumb state bit, to bit 0 of the return target and passes every other CPSR
// bit through unchanged. An even target therefore continues in ARM state and an odd one in Thumb
// state.
ReturnToCaller:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnTarget & 1u) << 5, 255);
        }

    }
}
